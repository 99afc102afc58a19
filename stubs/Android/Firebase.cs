// Stand-in for Firebase's app and instance id: a token is made from the app id, the sender and
// the device, so the same app on the same device gets the same token.
using System;
using System.Security.Cryptography;
using System.Text;
using Android.Content;

namespace Firebase
{
    public sealed class FirebaseOptions : Java.Lang.Object
    {
        public string ApplicationId { get; private set; }
        public string ApiKey { get; private set; }
        public string GcmSenderId { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly FirebaseOptions _options = new FirebaseOptions();

            public Builder SetApplicationId(string applicationId) { _options.ApplicationId = applicationId; return this; }

            public Builder SetApiKey(string apiKey) { _options.ApiKey = apiKey; return this; }

            public Builder SetGcmSenderId(string gcmSenderId) { _options.GcmSenderId = gcmSenderId; return this; }

            public FirebaseOptions Build() => _options;
        }
    }

    public sealed class FirebaseApp : Java.Lang.Object
    {
        private FirebaseApp(FirebaseOptions options) => Options = options;

        public FirebaseOptions Options { get; }

        /// <summary>
        /// A second call makes another app, unlike Firebase, which throws once the default app
        /// exists.
        /// </summary>
        public static FirebaseApp InitializeApp(Context context, FirebaseOptions options) =>
            string.IsNullOrEmpty(options.ApplicationId) ? throw new ArgumentException("ApplicationId must be set.") : new FirebaseApp(options);
    }
}

namespace Firebase.Iid
{
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        private readonly FirebaseApp _app;

        private FirebaseInstanceId(FirebaseApp app) => _app = app;

        public static FirebaseInstanceId GetInstance(FirebaseApp app) => new FirebaseInstanceId(app);

        /// <summary>
        /// Made locally from a hash, with no network request, unlike Firebase, which gets the token
        /// from its servers.
        /// </summary>
        public string GetToken(string authorizedEntity, string scope)
        {
            var seed = $"{_app.Options.ApplicationId}|{authorizedEntity}|{scope}|{Environment.MachineName}";
            var hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(seed)));
            return $"{authorizedEntity}:{hash.Substring(0, 32).ToLowerInvariant()}";
        }
    }
}
