using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using Android.Support.V4.Hardware.Fingerprint;
using Android.Widget;
using Card.IO;
using Common.Ioc;
using Common.Mobile.Android.Implementations;
using Common.Mobile.Application;
using Common.Mobile.Interface.DeviceAbstractions;
using Common.Mobile.Models;
using Common.Mobile.Models.Application;
using Common.Mobile.Models.Payment;
using Meso.Core.UI.Pages;
using Xunit;
using Zalvelia.Droid;

namespace CommonMobile.Tests
{
    /// <summary>The device jobs, on the app as MainActivity starts it.</summary>
    [Collection(AppCollection.Name)]
    public class DeviceTests : IAsyncLifetime
    {
        private readonly ServiceStandIn _service;
        /// <summary>
        /// Set in InitializeAsync; xUnit creates a new instance of the class for each test, so
        /// every test gets its own freshly created activity.
        /// </summary>
        private MainActivity _activity;

        public DeviceTests(ServiceStandIn service) => _service = service;

        public async Task InitializeAsync() => _activity = await Platform.OnMain(() =>
        {
            var activity = new MainActivity();
            new Instrumentation().CallActivityOnCreate(activity, null);
            return activity;
        });

        public Task DisposeAsync() => Task.CompletedTask;

        /// <summary>
        /// Searches depth-first: it returns the view itself if it is a TextView, otherwise the
        /// first TextView found among its children in order, or null if there is none.
        /// </summary>
        private static TextView Find(Android.Views.View view) =>
            view as TextView ?? Enumerable.Range(0, (view as Android.Views.ViewGroup)?.ChildCount ?? 0)
                .Select(i => Find(((Android.Views.ViewGroup) view).GetChildAt(i))).FirstOrDefault(t => t != null);

        [Fact]
        public void LaunchBindsTheAndroidServicesAndShowsTheLoginPage()
        {
            Assert.IsType<SettingsProviderAndroid>(Ioc.Get<ISettingsProvider>());
            Assert.IsType<NetworkHelper>(Ioc.Get<INetworkHelper>());
            Assert.IsType<RegisterPushServiceDroid>(Ioc.Get<IRegisterPushService>());
            Assert.IsType<CardScannerCardIo>(Ioc.Get<ICardScanner>());
            Assert.IsType<BioMetricSecurityAndroid>(Ioc.Get<IBioMetricSecurity>());
            Assert.True(StrictMode.CurrentThreadPolicy.PermitsAll);

            Assert.IsType<PageLogin>(_activity.Application.MainPage);
            Assert.Equal("Order ONLINE, not IN Line®, & EARN REWARDS!", Find(_activity.ContentView).Text);
        }

        [Fact]
        public async Task UnhandledExceptionOnAnotherThreadIsReportedToTheService()
        {
            var message = "crash " + Guid.NewGuid();
            // The crash runs in its own process, built from tests/CrashApp, so it ends that
            // process rather than the test host; the unique message is passed as the argument.
            var crash = Process.Start(new ProcessStartInfo("dotnet", $"\"{ServiceStandIn.Built("tests/CrashApp", "CrashApp.dll")}\" \"{message}\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            var output = crash.StandardOutput.ReadToEndAsync();
            // Standard error is read and thrown away so the child cannot block on a full pipe
            // while the test waits for it to exit.
            _ = crash.StandardError.ReadToEndAsync();
            // WaitForExit returns false after 60 seconds, which fails the test instead of letting
            // it hang.
            Assert.True(crash.WaitForExit(60000));

            Assert.NotEqual(0, crash.ExitCode);
            Assert.Contains("ErrorDetected", await output);
            var report = _service.Get("/api/exceptions").Single(r => (string) r["exceptionMessage"] == message);
            Assert.Equal(("Zalvelia", "Android"), ((string) report["application"], (string) report["osType"]));
        }

        [Fact]
        public void PushRegistersTheDeviceTokenWithTheServiceAndUnregistersIt()
        {
            var push = Ioc.Get<IRegisterPushService>();
            ModelRegisterPushResponse answer = null;
            push.RegisteredWithBrirorio += (sender, response) => answer = response;

            Assert.True(push.RegisterPushForPlatform());

            Assert.StartsWith("push://Android/com.zalvelia.app/ANDROID_SENDER_ID:", answer.EndpointAddress);
            Assert.Contains(_service.Get("/api/push"), r => (string) r["endpointAddress"] == answer.EndpointAddress);

            Assert.True(push.DisablePushForPlatform(answer));
            Assert.DoesNotContain(_service.Get("/api/push"), r => (string) r["endpointAddress"] == answer.EndpointAddress);
            var again = Assert.Throws<AggregateException>(() => push.DisablePushForPlatform(answer));
            Assert.IsType<HttpRequestException>(again.GetBaseException());
        }

        /// <summary>
        /// Each row gives permission, hardware, enrolled finger, finger on the reader, cancel
        /// pressed and expected result. Only the first row, with everything present and the
        /// matching finger, authenticates.
        /// </summary>
        [Theory]
        [InlineData(true, true, "right", "right", false, true)]
        [InlineData(true, true, "right", "wrong", false, false)]
        [InlineData(true, true, "right", null, true, false)]
        [InlineData(false, true, "right", "right", false, false)]
        [InlineData(true, false, "right", "right", false, false)]
        [InlineData(true, true, null, "right", false, false)]
        public async Task FingerprintAuthenticatesOnlyAMatchingFinger(bool permission, bool hardware, string enrolled, string finger, bool cancelPressed, bool authenticated)
        {
            // The granted permissions and the stub fields are shared static state, so the finally
            // block puts back everything the test changed and later tests start clean.
            var granted = Android.App.Application.GrantedPermissions;
            try
            {
                if (!permission) granted.Remove(Android.Manifest.Permission.UseFingerprint);
                FingerprintManagerCompat.HardwarePresent = hardware;
                if (enrolled != null) FingerprintManagerCompat.EnrolledFingers.Add(enrolled);
                FingerprintManagerCompat.FingerOnReader = finger;
                UserDialogs.ButtonPressed = cancelPressed;
                var security = Ioc.Get<IBioMetricSecurity>();

                // Finger support needs all three of permission, hardware and an enrolled finger.
                // Unknown must answer the same as Finger, and Face is never supported.
                var available = permission && hardware && enrolled != null ? BiometericType.Finger : BiometericType.NoSupport;
                Assert.Equal(available, security.BioMetricsAvailable(BiometericType.Finger));
                Assert.Equal(available, security.BioMetricsAvailable(BiometericType.Unknown));
                Assert.Equal(BiometericType.NoSupport, security.BioMetricsAvailable(BiometericType.Face));
                // The ten-second limit turns a prompt that never completes into a failure instead
                // of a hang.
                Assert.Equal(authenticated, await security.AuthenticateBiometrics().WaitAsync(TimeSpan.FromSeconds(10)));
            }
            finally
            {
                granted.Add(Android.Manifest.Permission.UseFingerprint);
                FingerprintManagerCompat.HardwarePresent = true;
                FingerprintManagerCompat.EnrolledFingers.Clear();
                FingerprintManagerCompat.FingerOnReader = null;
                UserDialogs.ButtonPressed = false;
            }
        }

        [Fact]
        public async Task CardScanGivesAPaymentMethodOrACancel()
        {
            // Two years ahead keeps the scanned expiry in the future whatever month the test runs.
            var year = DateTime.UtcNow.Year + 2;
            var scanner = Ioc.Get<ICardScanner>();
            var scanned = new TaskCompletionSource<EventArgsCardScanned>();
            var canceled = new TaskCompletionSource<bool>();
            scanner.CardScanned += (sender, args) => scanned.TrySetResult(args);
            scanner.CardCanceled += (sender, args) => canceled.TrySetResult(true);

            CardIOActivity.CardBeforeCamera = new CreditCard { CardNumber = "4111111111114321", CardholderName = "Ann Lee", ExpiryMonth = 7, ExpiryYear = year, PostalCode = "12345", CardType = Card.IO.CardType.Visa };
            scanner.ScanCard();
            var card = (await scanned.Task.WaitAsync(TimeSpan.FromSeconds(10))).ScannedCard;
            var method = new ModelPaymentMethodBase(card);

            Assert.Equal(("4321", $"7/{year}", false), (method.LastFourDigits, method.FormatedExDate, method.IsExpired));
            // The card's postal code is expected not to carry over to the payment method.
            Assert.Equal((Common.Mobile.Models.CardType.Visa, "Ann Lee", null), (method.CardType, method.Name, method.PostalCode));

            // With no card set, the scan must end in CardCanceled instead of CardScanned.
            CardIOActivity.CardBeforeCamera = null;
            scanner.ScanCard();
            Assert.True(await canceled.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        }
    }
}
