/*
 * Records one notification send, with its request, response, success flag and time.
 */
using System;
using Newtonsoft.Json;

namespace Common.Mobile.Models.Application
{
    public class ModelNotificationMessage
    {
        public string Id { get; set; }

        public string PushNotificationProfileKey { get; set; }

        public string Request { get; set; }

        public string Response { get; set; }

        public bool IsSuccess { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// Excluded from JSON. ToLocalTime treats a Date of unspecified kind as UTC before
        /// converting, and the format gives month, day and year with a 12-hour clock.
        /// </summary>
        [JsonIgnore]
        public string DisplayDateTime => Date.ToLocalTime().ToString("MM/dd/yyyy h:mm tt");

        public string Message { get; set; }
    }
}
