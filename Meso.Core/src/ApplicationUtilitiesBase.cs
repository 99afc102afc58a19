using System;
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Meso.Interfaces.UI.Pages;
using Common.Mobile.Meso.Interfaces.UI.Views;
using Common.Mobile.Models;
using Meso.Core.Implementations.Services;
using Meso.Core.UI.Pages;
using Meso.Core.UI.Views;
using Ninject;

namespace Meso.Core
{
    /// <summary>
    /// Registers what every app shares in the container. An app derives from this, supplies its
    /// brand in RegisterApplicationNeeds and names its first page.
    /// </summary>
    public abstract class ApplicationUtilitiesBase
    {
        /// <summary>
        /// Read when the app passes no service address, so no address is written in code.
        /// </summary>
        public const string ServiceUrlVariable = "MESO_SERVICE_URL";

        public virtual void RegisterApplicationNeeds()
        {
            Common.Ioc.Ioc.Container.Rebind<ILogger>().To<Logger>().InSingletonScope();
        }

        public virtual void RegisterApplicationUi(IApplicationInformation applicationInformation, NavigationControl navigationToUse)
        {
            Common.Ioc.Ioc.Container.Rebind<IApplicationInformation>().ToConstant(applicationInformation);
            Common.Ioc.Ioc.Container.Rebind<IPageLogin>().To<PageLogin>();
            Common.Ioc.Ioc.Container.Rebind<IViewPopUpTextDisplay>().To<ViewPopUpTextDisplay>();
        }

        public virtual void RegisterServiceLayer(string url, bool production = false)
        {
            if (string.IsNullOrEmpty(url))
                url = Environment.GetEnvironmentVariable(ServiceUrlVariable);

            Common.Ioc.Ioc.Container.Rebind<IServiceLayer>().To<ServiceLayer>().InSingletonScope()
                .WithConstructorArgument("url", url);
        }

        public abstract IFileData GetFileData();

        public abstract Xamarin.Forms.Page GetApplicationFirstPage();
    }
}
