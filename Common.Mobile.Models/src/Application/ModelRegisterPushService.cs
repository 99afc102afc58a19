/*
 * Request and reply for registering a device token for push messages. The OS type is sent as its
 * enum name, so Android travels as text rather than as 2.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Common.Mobile.Models.Application
{
    public class ModelRegisterPushRequest
    {
        public string AppIdentifier { get; set; }
        public string Token { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public DeviceOsType OsType { get; set; }
    }

    public class ModelRegisterPushResponse
    {
        public string EndpointAddress { get; set; }
        public string SubscriptionAddress { get; set; }
    }
}
