using Android.Content;
using Common.Mobile.Interface.DeviceAbstractions;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// Reads and writes the app's settings on Android. No member is called yet.
    /// </summary>
    public class SettingsProviderAndroid : ISettingsProvider
    {
        private readonly Context _context;

        public SettingsProviderAndroid(Context context)
        {
            _context = context;
        }
    }
}
