using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.OS;
using Xamarin.Forms;

namespace CommonMobile.Tests
{
    /// <summary>
    /// Starts Xamarin.Forms on the Android stand-in before any test, as the app's activity does,
    /// and runs work on the main looper.
    /// </summary>
    internal static class Platform
    {
        [ModuleInitializer]
        internal static void Init() => Forms.Init(new Android.App.Activity(), null);

        public static Task<T> OnMain<T>(Func<T> work)
        {
            var done = new TaskCompletionSource<T>();
            new Handler(Looper.MainLooper).Post(() =>
            {
                try { done.SetResult(work()); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }
    }
}
