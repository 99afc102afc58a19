/*
 * Builds Firebase options from the brand's three Android keys and starts a Firebase app with them.
 * It asks that app's instance id for an FCM token under the sender id, then hands the token to
 * RegisterPushWithBrirorio, tagged with the package name and Android.
 */
using Android.App;
using Android.Content;
using Common.Mobile.Application;
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Models;
using Common.Mobile.Models.Application;
using Firebase;
using Firebase.Iid;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// Gets the device's Firebase token with the brand's Android keys and registers it with the
    /// service under the app's package name.
    /// </summary>
    public class RegisterPushServiceDroid : RegisterPushService
    {
        private readonly Context _context;
        private readonly NotificationManager _notificationManager;

        public RegisterPushServiceDroid(Context context, NotificationManager notificationManager)
        {
            _context = context;
            _notificationManager = notificationManager;
        }

        public override bool RegisterPushForPlatform()
        {
            // IApplicationInformation must be bound before this runs: Ioc.Get returns null when it
            // is not, and the first property read then throws NullReferenceException.
            var applicationInformation = Common.Ioc.Ioc.Get<IApplicationInformation>();
            var options = new FirebaseOptions.Builder()
                .SetApplicationId(applicationInformation.AndroidAppId)
                .SetApiKey(applicationInformation.AndroidApiKey)
                .SetGcmSenderId(applicationInformation.AndroidSenderId)
                .Build();
            var token = FirebaseInstanceId.GetInstance(FirebaseApp.InitializeApp(_context, options))
                .GetToken(applicationInformation.AndroidSenderId, "FCM");

            RegisterPushWithBrirorio(new ModelRegisterPushRequest
            {
                AppIdentifier = _context.PackageName,
                Token = token,
                OsType = DeviceOsType.Android
            });
            // True comes back whenever no step above threw; the result of the service call is not
            // looked at here.
            return true;
        }
    }
}
