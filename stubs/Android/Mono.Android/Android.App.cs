// Stand-in for Mono.Android's Android.App: activities and their start for a result, the
// application with its manifest, and the notification manager. Activities are started on the
// main looper, as Android does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    /// <summary>
    /// Empty here, unlike Android's, which posts and cancels notifications.
    /// </summary>
    public class NotificationManager : Java.Lang.Object
    {
    }

    public class Activity : Context
    {
        private Activity _caller;
        private int _requestCode = -1;
        private Result _resultCode = Result.Canceled;
        private Intent _resultData;

        public Intent Intent { get; internal set; }

        /// <summary>The view the activity shows.</summary>
        public Views.View ContentView { get; private set; }

        public void SetContentView(Views.View view) => ContentView = view;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public void StartActivityForResult(Intent intent, int requestCode) => ActivityStarter.Start(this, intent, requestCode);

        public void SetResult(Result resultCode, Intent data = null)
        {
            _resultCode = resultCode;
            _resultData = data;
        }

        /// <summary>
        /// Only queues the result to the caller's OnActivityResult on the main looper; the activity
        /// gets no pause, stop or destroy calls, unlike on Android.
        /// </summary>
        public virtual void Finish()
        {
            if (_caller != null && _requestCode >= 0)
                new Handler(Looper.MainLooper).Post(() => _caller.OnActivityResult(_requestCode, _resultCode, _resultData));
        }

        internal void Launch(Activity caller, int requestCode, Intent intent, Bundle bundle)
        {
            _caller = caller;
            _requestCode = requestCode;
            Intent = intent;
            OnCreate(bundle);
        }
    }

    /// <summary>Creates the activity an intent names and runs its OnCreate on the main looper.</summary>
    internal static class ActivityStarter
    {
        public static void Start(Activity caller, Intent intent, int requestCode)
        {
            // Any activity type with a constructor taking no arguments starts, whereas Android
            // throws for an activity missing from the manifest.
            var activity = (Activity) Activator.CreateInstance(intent.ComponentType);
            new Handler(Looper.MainLooper).Post(() => activity.Launch(caller, requestCode, intent, null));
        }
    }

    /// <summary>Runs an activity's lifecycle calls, as Android's launcher does.</summary>
    public class Instrumentation : Java.Lang.Object
    {
        /// <summary>
        /// Also gives the activity a new intent naming its own type, with no extras, which
        /// Android's call does not.
        /// </summary>
        public void CallActivityOnCreate(Activity activity, Bundle icicle) =>
            activity.Launch(null, -1, new Intent(activity, activity.GetType()), icicle);
    }

    public class Application : Context
    {
        private static readonly Lazy<AppManifest> LoadedManifest = new Lazy<AppManifest>(AppManifest.Load);
        private static HashSet<string> _grantedPermissions;

        public static Context Context { get; } = new Application();

        public static NotificationManager Notifications { get; } = new NotificationManager();

        internal static AppManifest Manifest => LoadedManifest.Value;

        /// <summary>The permissions the user has granted; they start as the manifest's.</summary>
        public static ISet<string> GrantedPermissions =>
            _grantedPermissions ?? (_grantedPermissions = new HashSet<string>(Manifest.Permissions));

        public override Context ApplicationContext => this;
    }

    /// <summary>The package name and permissions of the AndroidManifest.xml beside the app.</summary>
    internal sealed class AppManifest
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public string PackageName { get; private set; }
        public IReadOnlyList<string> Permissions { get; private set; } = new string[0];

        public static AppManifest Load()
        {
            var path = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            if (!File.Exists(path))
                return new AppManifest();
            var root = XDocument.Load(path).Root;
            return new AppManifest
            {
                PackageName = (string) root.Attribute("package"),
                Permissions = root.Elements("uses-permission").Select(e => (string) e.Attribute(AndroidNs + "name")).ToList()
            };
        }
    }
}
