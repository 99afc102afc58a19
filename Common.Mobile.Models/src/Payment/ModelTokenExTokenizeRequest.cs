/*
 * Request body for a tokenization call. JsonProperty fixes the names APIKey and TokenExID, while
 * Data and TokenScheme keep their own.
 */
using Newtonsoft.Json;

namespace Common.Mobile.Models.Payment
{
    public class ModelTokenExTokenizeRequest
    {
        [JsonProperty("APIKey")]
        public string ApiKey { get; set; }

        [JsonProperty("TokenExID")]
        public string TokenExId { get; set; }

        public string Data { get; set; }

        public int TokenScheme { get; set; }
    }
}
