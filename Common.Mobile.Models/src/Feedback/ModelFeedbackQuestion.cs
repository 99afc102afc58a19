/*
 * One survey question; Rating holds the user's input and Json.NET skips it when serializing.
 */
using Newtonsoft.Json;

namespace Common.Mobile.Models.Feedback
{
    public class ModelFeedbackQuestion
    {
        public int Id { get; set; }
        public string Text { get; set; }

        [JsonIgnore]
        public int Rating { get; set; }
    }
}
