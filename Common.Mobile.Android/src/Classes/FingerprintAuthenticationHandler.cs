using System;
using Android.Hardware.Fingerprints;
using Android.Support.V4.Hardware.Fingerprint;
using Common.Mobile.Android.EventArgs;

namespace Common.Mobile.Android.Classes
{
    /// <summary>
    /// Reports the end of a fingerprint check: success for a matching finger, failure for a finger
    /// that does not match or an error. The cancel that follows WasCanceled is not reported.
    /// </summary>
    public class FingerprintAuthenticationHandler : FingerprintManagerCompat.AuthenticationCallback
    {
        public event EventHandler<EventArgsFingerprintAuthentication> AuthenticationHandled;

        public bool WasCanceled { get; set; }

        public override void OnAuthenticationSucceeded(FingerprintManagerCompat.AuthenticationResult result) => Report(true);

        public override void OnAuthenticationFailed() => Report(false);

        public override void OnAuthenticationError(int errMsgId, Java.Lang.ICharSequence errString)
        {
            if (WasCanceled && errMsgId == (int) FingerprintState.ErrorCanceled)
                return;
            Report(false);
        }

        private void Report(bool success) =>
            AuthenticationHandled?.Invoke(this, new EventArgsFingerprintAuthentication { Success = success });
    }
}
