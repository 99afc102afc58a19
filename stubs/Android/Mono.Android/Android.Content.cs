// Stand-in for Mono.Android's Android.Content: contexts and intents. An intent names the activity
// type to start and carries extras.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual string PackageName => Android.App.Application.Manifest.PackageName;

        public Resources Resources { get; } = new Resources();

        /// <summary>Answers from the permissions the app holds, which start as its manifest's.</summary>
        public PM.Permission CheckSelfPermission(string permission) =>
            Android.App.Application.GrantedPermissions.Contains(permission) ? PM.Permission.Granted : PM.Permission.Denied;

        public virtual void StartActivity(Intent intent) => ActivityStarter.Start(this as Activity, intent, -1);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        /// <summary>
        /// Only the notification service is known; any other name gives null, where Android returns
        /// the matching service.
        /// </summary>
        public virtual object GetSystemService(string name) =>
            name == NotificationService ? Android.App.Application.Notifications : null;

        public const string NotificationService = "notification";
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(Context packageContext, Type type) => ComponentType = type;

        /// <summary>The activity type the intent starts.</summary>
        public Type ComponentType { get; }

        public Intent PutExtra(string name, bool value) => Put(name, value);

        public Intent PutExtra(string name, Java.Lang.Object value) => Put(name, value);

        public bool HasExtra(string name) => _extras.ContainsKey(name);

        /// <summary>
        /// A non-bool value under the name throws InvalidCastException here, whereas Android logs a
        /// warning and returns the default.
        /// </summary>
        public bool GetBooleanExtra(string name, bool defaultValue) =>
            _extras.TryGetValue(name, out var value) ? (bool) value : defaultValue;

        public Java.Lang.Object GetParcelableExtra(string name) =>
            _extras.TryGetValue(name, out var value) ? value as Java.Lang.Object : null;

        private Intent Put(string name, object value)
        {
            _extras[name] = value;
            return this;
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>The screen's density, in pixels per density-independent pixel.</summary>
        public static float ScreenDensity { get; set; } = 2f;

        /// <summary>
        /// Every instance reads one shared settable value rather than the device's density.
        /// </summary>
        public float Density => ScreenDensity;
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string Internet = "android.permission.INTERNET";
            public const string UseFingerprint = "android.permission.USE_FINGERPRINT";
        }
    }
}
