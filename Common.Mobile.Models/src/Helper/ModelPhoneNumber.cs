using Newtonsoft.Json;

namespace Common.Mobile.Models.Helper
{
    /// <summary>
    /// JSON field names match the property names.
    /// </summary>
    public class ModelPhoneNumber
    {
        [JsonProperty("Number")]
        public string Number { get; set; }

        [JsonProperty("Extension")]
        public string Extension { get; set; }
    }
}
