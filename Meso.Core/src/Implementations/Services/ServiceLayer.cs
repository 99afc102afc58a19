/*
 * Wraps one HttpClient fixed to the service's base address. Each public call serialises its
 * argument with Json.NET, posts it to a relative path and deserialises the reply into the
 * requested type.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Models.Application;
using Newtonsoft.Json;

namespace Meso.Core.Implementations.Services
{
    /// <summary>
    /// Calls the service at its address with JSON bodies. A call the service refuses throws
    /// HttpRequestException.
    /// </summary>
    public class ServiceLayer : IServiceLayer
    {
        private readonly HttpClient _client;

        public ServiceLayer(string url)
        {
            // The trailing slash is forced so relative paths append: a base ending in /v1 becomes
            // /v1/, and api/exceptions then resolves under it instead of replacing v1. A null url
            // throws here.
            _client = new HttpClient { BaseAddress = new Uri(url.TrimEnd('/') + "/") };
        }

        public Task<ModelRegisterPushResponse> RegisterForPushNotification(ModelRegisterPushRequest registerPushRequest) =>
            Post<ModelRegisterPushResponse>("api/push/register", registerPushRequest);

        public Task UnregisterForPushNotifications(ModelRegisterPushResponse pushData) =>
            Post<object>("api/push/unregister", pushData);

        public Task SendApplicationException(ModelApplicationException applicationException) =>
            Post<object>("api/exceptions", applicationException);

        private async Task<T> Post<T>(string path, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using (var response = await _client.PostAsync(path, content))
            {
                // Any status outside 2xx throws before the body is read; the using block disposes
                // the response either way.
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
        }
    }
}
