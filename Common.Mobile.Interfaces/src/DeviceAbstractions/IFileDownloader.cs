namespace Common.Mobile.Interface.DeviceAbstractions
{
    /// <summary>
    /// Downloads files to the device. No member is called yet.
    /// </summary>
    public interface IFileDownloader
    {
    }
}
