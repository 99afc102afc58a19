// Stand-in for Xamarin.Forms.GoogleMaps' Android start-up.
using Android.App;
using Android.OS;

namespace Xamarin
{
    public static class FormsGoogleMaps
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }
    }
}
