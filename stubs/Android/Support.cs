// Stand-in for the Android support library: ContextCompat, CancellationSignal and
// FingerprintManagerCompat. The fingerprint reader is three settable values, as a person would
// give them: whether the device has a reader, the fingers enrolled on it and the finger on it.
// Results come back on the main looper, as Android sends them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);
    }
}

namespace Android.Support.V4.OS
{
    public class CancellationSignal : Java.Lang.Object
    {
        internal event Action Canceled;

        public bool IsCanceled { get; private set; }

        public void Cancel()
        {
            if (IsCanceled) return;
            IsCanceled = true;
            Canceled?.Invoke();
        }
    }
}

namespace Android.Hardware.Fingerprints
{
    public enum FingerprintState
    {
        ErrorCanceled = 5
    }
}

namespace Android.Support.V4.Hardware.Fingerprint
{
    public class FingerprintManagerCompat : Java.Lang.Object
    {
        public static bool HardwarePresent { get; set; } = true;
        public static ISet<string> EnrolledFingers { get; } = new HashSet<string>();
        public static string FingerOnReader { get; set; }

        public static FingerprintManagerCompat From(Context context) => new FingerprintManagerCompat();

        public bool IsHardwareDetected => HardwarePresent;

        public bool HasEnrolledFingerprints => HardwarePresent && EnrolledFingers.Count > 0;

        public void Authenticate(CryptoObject crypto, int flags, V4.OS.CancellationSignal cancel, AuthenticationCallback callback, Handler handler)
        {
            var main = handler ?? new Handler(Looper.MainLooper);
            // A cancel after the result still posts the canceled error; on Android a finished
            // operation sends no more callbacks.
            cancel.Canceled += () => main.Post(() =>
                callback.OnAuthenticationError((int) global::Android.Hardware.Fingerprints.FingerprintState.ErrorCanceled, new Java.Lang.String("Fingerprint operation canceled.")));
            // The reader is read once, when Authenticate is called, and at most one result
            // follows; Android keeps listening after a failed finger until success, an error or
            // cancellation.
            var finger = FingerOnReader;
            if (finger == null) return;
            main.Post(() =>
            {
                if (cancel.IsCanceled) return;
                if (EnrolledFingers.Contains(finger))
                    callback.OnAuthenticationSucceeded(new AuthenticationResult(crypto));
                else
                    callback.OnAuthenticationFailed();
            });
        }

        public class CryptoObject : Java.Lang.Object
        {
            public CryptoObject(Javax.Crypto.Cipher cipher) => Cipher = cipher;

            public Javax.Crypto.Cipher Cipher { get; }
        }

        public class AuthenticationResult : Java.Lang.Object
        {
            public AuthenticationResult(CryptoObject crypto) => CryptoObject = crypto;

            public CryptoObject CryptoObject { get; }
        }

        public abstract class AuthenticationCallback : Java.Lang.Object
        {
            public virtual void OnAuthenticationSucceeded(AuthenticationResult result)
            {
            }

            public virtual void OnAuthenticationFailed()
            {
            }

            public virtual void OnAuthenticationError(int errMsgId, Java.Lang.ICharSequence errString)
            {
            }
        }
    }
}
