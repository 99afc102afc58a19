using Common.Mobile.Interface.DeviceAbstractions;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// Downloads files to the Android device. No member is called yet.
    /// </summary>
    public class FileDownloader : IFileDownloader
    {
    }
}
