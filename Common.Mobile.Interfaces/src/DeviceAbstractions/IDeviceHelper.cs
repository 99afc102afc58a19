namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// Facts about the device. No member is called yet.
    /// </summary>
    public interface IDeviceHelper
    {
    }
}
