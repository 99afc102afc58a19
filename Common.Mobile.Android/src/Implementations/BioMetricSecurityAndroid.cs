/*
 * Reports which biometric method the device can use and runs a fingerprint check that shows a
 * cancelable alert while the scan runs. BioMetricsAvailable tries its probes in a fixed order, and
 * only the fingerprint probe can ever succeed. AuthenticateBiometrics passes only the Finger type
 * on to AuthenticateUsingFingerprint. That method starts the fingerprint manager with a crypto
 * object built from the key name and then awaits a user dialog. Whichever finishes first ends the
 * other: a scan outcome cancels the dialog's token, and a dialog closed by the user cancels the
 * scan.
 */
using Acr.UserDialogs;
using Android;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.OS;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Support.V4.Hardware.Fingerprint;
using Android.Views;
using Android.Widget;
using Common.Ioc;
using Common.Mobile.Android.Classes;
using Common.Mobile.Android.EventArgs;
using Common.Mobile.Interface.DeviceAbstractions;
using Java.Lang;
using Javax.Crypto;
using Plugin.CurrentActivity;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Exception = System.Exception;

namespace Common.Mobile.Android.Implementations
{
	public class BioMetricSecurityAndroid : IBioMetricSecurity
	{
		private FingerprintManagerCompat _fingerprintManager;

		/// <summary>
		/// Created from the current activity on first access and cached afterwards, so the current
		/// activity must be set before any fingerprint call.
		/// </summary>
		protected FingerprintManagerCompat FingerprintManager => _fingerprintManager 
			?? (_fingerprintManager = FingerprintManagerCompat.From(CrossCurrentActivity.Current.Activity));

		private readonly IUserDialogs _userDialogs;
		private readonly string _keyName;

        /// <summary>
        /// Resolves the dialog service from the Ioc container and passes it on with the key name.
        /// </summary>
        public BioMetricSecurityAndroid(string key) : this(Common.Ioc.Ioc.Get<IUserDialogs>(), key) { }

        public BioMetricSecurityAndroid(IUserDialogs userDialogs, string keyName)
		{
			_userDialogs = userDialogs;
			_keyName = keyName;
		}

		/// <summary>
		/// Unknown means the best method available, tried as face, then retina, then finger. For
		/// example, a device with the permission granted, a sensor and an enrolled finger returns
		/// Finger, while Face and Retina always return NoSupport.
		/// </summary>
		public BiometericType BioMetricsAvailable(BiometericType biometericType)
		{
			switch (biometericType)
			{
				case BiometericType.Unknown:
					if (SupportsFacialRecognition())
						return BiometericType.Face;
					if (SupportedRetinalScan())
						return BiometericType.Retina;
					if (SupportsFingerprintAuthenitcation())
						return BiometericType.Finger;
					return BiometericType.NoSupport;
				case BiometericType.Face:
					return BiometericType.NoSupport;
				case BiometericType.Finger:
			        return SupportsFingerprintAuthenitcation() 
                        ? BiometericType.Finger 
                        : BiometericType.NoSupport;
			    case BiometericType.Retina:
					return BiometericType.NoSupport;
				default:
					return BiometericType.NoSupport;

			}
		}

		/// <summary>
		/// Any type other than Finger returns false without showing a prompt.
		/// </summary>
		public async Task<bool> AuthenticateBiometrics(BiometericType biometericType = BiometericType.Finger)
		{
			if (biometericType == BiometericType.Finger)
			{
				if (await AuthenticateUsingFingerprint())
					return true;
			}
			return false;
		}

	    private bool SupportsFacialRecognition() 
            => false;

        private bool SupportedRetinalScan() 
            => false;

        private bool SupportsFingerprintAuthenitcation()
		{
			// Without the fingerprint permission the method returns false before the manager is
			// touched; otherwise it needs both hardware and at least one enrolled fingerprint.
			if (ContextCompat.CheckSelfPermission(CrossCurrentActivity.Current.Activity, Manifest.Permission.UseFingerprint) != Permission.Granted)
				return false;
			return FingerprintManager.IsHardwareDetected && FingerprintManager.HasEnrolledFingerprints;
		}

		private async Task<bool> AuthenticateUsingFingerprint()
		{
			if (!SupportsFingerprintAuthenitcation())
				return false;

			// Stays null until the handler reports an outcome, which lets the code tell a scan
			// result apart from a dialog the user dismissed.
			bool? result = null;
			try
			{
				var authenticationHandled = false;

				var cryptoHelper = new CryptoObjectHelper(_keyName);
				var cancellationSignal = new CancellationSignal();

				var cancellationTokenSource = new CancellationTokenSource();
				var cancellationToken = cancellationTokenSource.Token;

				var authenticationHandler = new FingerprintAuthenticationHandler();
				// Records the scan outcome and cancels the token, which closes the alert so the
				// await below completes.
				authenticationHandler.AuthenticationHandled += (sender, authentication) =>
				{
					authenticationHandled = true;
					result = authentication.Success;
					cancellationTokenSource.Cancel();
				};

				FingerprintManager.Authenticate(cryptoHelper.BuildCryptoObject(), 0, cancellationSignal, authenticationHandler, null);

				// Completes when the user taps Cancel or when the handler cancels the token.
				await _userDialogs.AlertAsync("Authenticating using Fingerprint, please place your finger on the reader.", null, "Cancel", cancellationToken);

				// Reaching here with no outcome means the user closed the dialog, so the handler
				// is marked canceled and the signal stops the sensor.
				if (result == null && !authenticationHandled)
				{
					if (cancellationSignal != null)
					{
						authenticationHandler.WasCanceled = true;
						cancellationSignal.Cancel();
					}
					return false;
				}
			}
			catch (Exception) {}
			// True only when the handler reported Success; a failed scan or an exception gives
			// false unless success was already recorded.
			return result == true;
		}
    }
}
