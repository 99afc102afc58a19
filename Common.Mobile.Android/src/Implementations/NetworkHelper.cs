using Android.Content;
using Common.Mobile.Interface.DeviceAbstractions;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// The state of the Android device's network. No member is called yet.
    /// </summary>
    public class NetworkHelper : INetworkHelper
    {
        private readonly Context _context;

        public NetworkHelper(Context context)
        {
            _context = context;
        }
    }
}
