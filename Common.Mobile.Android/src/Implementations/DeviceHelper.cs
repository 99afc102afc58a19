using Android.Content;
using Common.Mobile.Interface.DeviceAbstractions;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// Facts about the Android device. No member is called yet.
    /// </summary>
    public class DeviceHelper : IDeviceHelper
    {
        private readonly Context _context;

        public DeviceHelper(Context context)
        {
            _context = context;
        }
    }
}
