// Stand-in for Mono.Android's Android.OS: the bundle, build version, strict mode, and the main
// looper, one thread that runs posted work in order, as Android's UI thread does.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        Honeycomb = 11,
        Lollipop = 21,
        Pie = 28
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The Android version the stand-in plays.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Pie;
        }
    }

    public static class StrictMode
    {
        public static ThreadPolicy CurrentThreadPolicy { get; private set; }

        /// <summary>
        /// Only stores the policy; nothing is checked or reported, unlike Android's strict mode.
        /// </summary>
        public static void SetThreadPolicy(ThreadPolicy policy) => CurrentThreadPolicy = policy;

        public sealed class ThreadPolicy : Java.Lang.Object
        {
            public bool PermitsAll { get; private set; }

            public sealed class Builder : Java.Lang.Object
            {
                private bool _permitAll;

                public Builder PermitAll()
                {
                    _permitAll = true;
                    return this;
                }

                public ThreadPolicy Build() => new ThreadPolicy { PermitsAll = _permitAll };
            }
        }
    }

    public sealed class Looper : Java.Lang.Object
    {
        /// <summary>
        /// Made on first use with its own background thread, unlike Android, where the main looper
        /// runs on the app's starting thread.
        /// </summary>
        private static readonly Lazy<Looper> Main = new Lazy<Looper>(() => new Looper());
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly Thread _thread;

        private Looper()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public static Looper MainLooper => Main.Value;

        public static Looper MyLooper() => Thread.CurrentThread == MainLooper._thread ? MainLooper : null;

        internal void Post(Action action) => _queue.Add(action);

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new LooperContext(this));
            foreach (var action in _queue.GetConsumingEnumerable())
                action();
        }

        private sealed class LooperContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public LooperContext(Looper looper) => _looper = looper;

            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {
        private readonly Looper _looper;

        public Handler(Looper looper) => _looper = looper;

        public bool Post(Action action)
        {
            _looper.Post(action);
            return true;
        }
    }
}
