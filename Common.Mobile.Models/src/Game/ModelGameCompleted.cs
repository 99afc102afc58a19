/*
 * Game result payload whose JSON keys are fixed by JsonProperty, so "userid" and "tx_id" stay as
 * written whatever the property names are.
 */
using System;
using Newtonsoft.Json;

namespace Common.Mobile.Models.Game
{
    public class ModelGameCompleted
    {
        [JsonProperty("userid")]
        public string UserId { get; set; }

        [JsonProperty("tx_id")]
        public string TxId { get; set; }

        [JsonProperty("score")]
        public int Score { get; set; }

        [JsonProperty("PlayTime")]
        public int PlayTime { get; set; }

        [JsonProperty("Time")]
        public DateTime Time { get; set; }
    }
}
