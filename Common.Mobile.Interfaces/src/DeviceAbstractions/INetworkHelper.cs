namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// The state of the device's network. No member is called yet.
    /// </summary>
    public interface INetworkHelper
    {
    }
}
