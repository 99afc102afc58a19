/*
 * Reads a token reply whose JSON keys differ from the property names, mapped by the attributes.
 * One type holds both the success fields and the error fields, so whichever fields the reply lacks
 * stay at their defaults.
 */
using System;
using Newtonsoft.Json;

namespace Common.Mobile.Models.Application
{
    public class ModelAuthenticationSession
    {
        [JsonProperty(".issued")]
        public DateTime IssueDate { get; set; }

        [JsonProperty(".expires")]
        public DateTime ExpirationDate { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }
    }
}
