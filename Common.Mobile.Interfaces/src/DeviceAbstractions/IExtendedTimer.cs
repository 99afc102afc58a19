namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// A timer that runs on the device. No member is called yet.
    /// </summary>
    public interface IExtendedTimer
    {
    }
}
