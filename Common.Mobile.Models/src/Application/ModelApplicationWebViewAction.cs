/*
 * Maps a JSON object with action and data keys. The action travels as the enum member's name, not
 * its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.Mobile.Models.Application
{
    public class ModelApplicationWebViewAction
    {
        [JsonProperty("action")]
        [JsonConverter(typeof(StringEnumConverter))]
        public WebViewAction Action { get; set; }

        [JsonProperty("data")]
        public object Data { get; set; }
    }
}
