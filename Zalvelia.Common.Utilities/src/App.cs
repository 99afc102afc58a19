namespace Zalvelia.Common.Utilities
{
    /// <summary>
    /// Zalvelia's app: registers the brand and the service layer, then opens on the first page.
    /// </summary>
    public class App : Xamarin.Forms.Application
    {
        public App()
        {
            var applicationUtilities = new ApplicationUtilities();
            applicationUtilities.RegisterApplicationNeeds();
            applicationUtilities.RegisterServiceLayer(string.Empty);
            MainPage = applicationUtilities.GetApplicationFirstPage();
        }
    }
}
