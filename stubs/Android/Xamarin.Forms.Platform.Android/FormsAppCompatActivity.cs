// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: LoadApplication lays the
// main page out on the screen and shows the views its renderers made.
using Android.App;
using Android.Util;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        /// <summary>The screen's size in pixels.</summary>
        public static int ScreenWidth { get; set; } = 1080;
        public static int ScreenHeight { get; set; } = 1920;

        public Application Application { get; private set; }

        protected void LoadApplication(Application application)
        {
            Application = application;
            var page = application.MainPage;
            var density = new DisplayMetrics().Density;
            var renderer = Platform.CreateRendererWithContext(page, this);
            page.Layout(new Rectangle(0, 0, ScreenWidth / density, ScreenHeight / density));
            SetContentView(renderer.View);
        }
    }
}
