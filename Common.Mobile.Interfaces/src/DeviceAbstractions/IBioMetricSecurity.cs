/*
 * Lets callers ask which biometric check the device offers and run one, fingerprint unless another
 * kind is passed.
 */
using System.Threading.Tasks;

namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// Biometric sign-in on the device.
    /// </summary>
    public interface IBioMetricSecurity
    {
        BiometericType BioMetricsAvailable(BiometericType biometericType);
        Task<bool> AuthenticateBiometrics(BiometericType biometericType = BiometericType.Finger);
    }
}
