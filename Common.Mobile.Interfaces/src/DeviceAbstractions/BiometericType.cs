namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// A kind of biometric check; NoSupport answers that none is available.
    /// </summary>
    public enum BiometericType
    {
        Unknown,
        Face,
        Retina,
        Finger,
        NoSupport
    }
}
