namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// Reads and writes the app's settings on the device. No member is called yet.
    /// </summary>
    public interface ISettingsProvider
    {
    }
}
