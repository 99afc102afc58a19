/*
 * Prepares the Android side in a fixed order before loading the shared Zalvelia app: plugins, the
 * dialog service binding, Xamarin.Forms, the base setup with the notification manager, and finally
 * the app itself.
 */
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using Common.Ioc;
using Common.Mobile.Android.Application;
using Ninject;
using Plugin.CurrentActivity;
using Zalvelia.Common.Utilities;

namespace Zalvelia.Droid
{
    /// <summary>
    /// Starts the platform plugins and Xamarin.Forms, binds the Android services and loads the app.
    /// </summary>
    [Activity(Label = "Zalvelia", MainLauncher = true)]
    public class MainActivity : SharedMainApplication
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // CrossCurrentActivity must know this activity before anything reads Current.Activity,
            // as the card scanner does when it starts its scan activity.
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            UserDialogs.Init(this);
            Ioc.Container.Rebind<IUserDialogs>().ToConstant(UserDialogs.Instance);
            // Forms.Init has to run before new App() creates any Xamarin.Forms page.
            Xamarin.Forms.Forms.Init(this, savedInstanceState);

            SetupBase(savedInstanceState, (NotificationManager) GetSystemService(NotificationService));
            LoadApplication(new App());
        }
    }
}
