/*
 * Shared setup for Android Forms activities: SetupBase initializes Google Maps for Forms and
 * points the shared Ninject container's platform interfaces at their Android implementations. It
 * also installs a process-wide handler for unhandled exceptions and relaxes the StrictMode thread
 * policy. Rebind replaces any earlier binding, so calling it again still leaves the Android types
 * in place.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Common.Ioc;
using Common.Mobile.Android.Implementations;
using Common.Mobile.Interface.DeviceAbstractions;
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Ninject;

namespace Common.Mobile.Android.Application
{
    public class SharedMainApplication : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Raised from the unhandled-exception handler before the error is logged.
        /// </summary>
        public event EventHandler ErrorDetected;

        /// <summary>
        /// Derived activities call this to get platform bindings and error handling; the
        /// notification manager is passed on to the push registration service.
        /// </summary>
        protected void SetupBase(Bundle bundle, NotificationManager notificationManager)
        {
            Xamarin.FormsGoogleMaps.Init(this, bundle);

            Common.Ioc.Ioc.Container.Rebind<ISettingsProvider>().To<SettingsProviderAndroid>()
            .WithConstructorArgument(ApplicationContext);

            Common.Ioc.Ioc.Container.Rebind<IBioMetricSecurity>().To<BioMetricSecurityAndroid>()
                .WithConstructorArgument(ApplicationContext.PackageName);

            Common.Ioc.Ioc.Container.Rebind<IRegisterPushService>().To<RegisterPushServiceDroid>()
                .WithConstructorArgument(ApplicationContext)
                .WithConstructorArgument(notificationManager);

            Common.Ioc.Ioc.Container.Rebind<IDeviceHelper>().To<DeviceHelper>()
                .WithConstructorArgument(ApplicationContext);

            Common.Ioc.Ioc.Container.Rebind<IFileDownloader>()
                .To<FileDownloader>();

            Common.Ioc.Ioc.Container.Rebind<IExtendedTimer>()
                .To<ExtendedTimer>();

            Common.Ioc.Ioc.Container.Rebind<ICardScanner>()
                .To<CardScannerCardIo>();

            Common.Ioc.Ioc.Container.Rebind<IFacebookService>()
                .To<FacebookService>();

            Common.Ioc.Ioc.Container.Rebind<ILoyaltyHelper>()
                .To<LoyaltyHelper>();


            Common.Ioc.Ioc.Container.Rebind<INetworkHelper>().To<NetworkHelper>()

                .WithConstructorArgument(ApplicationContext);


            AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
            {
                // A failing subscriber must not stop the exception from being logged, so its
                // errors are swallowed.
                try
                {
                    //Let android switch to foreground thread and prompt the user ios's uncaught error controller cannot do this
                    ErrorDetected?.Invoke(this, System.EventArgs.Empty);
                }
                catch (System.Exception)
                {
                    /* ignored */
                }

                // If ExceptionObject is not an Exception, ex is null and is still passed to the
                // logger.
                var ex = args.ExceptionObject as System.Exception;
                var logger = Common.Ioc.Ioc.Get<ILogger>();
                // The send is waited on so the report can complete before the handler returns.
                if (logger != null)
                    System.Threading.Tasks.Task.Run(() => logger.SendException(ex)).Wait();
            };

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Honeycomb)
            {
                // PermitAll lifts StrictMode thread checks, such as network access on the main
                // thread.
                StrictMode.SetThreadPolicy(new StrictMode.ThreadPolicy.Builder().PermitAll().Build());
            }
        }
    }
}
