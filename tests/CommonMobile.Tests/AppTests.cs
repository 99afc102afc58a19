using System;
using System.Linq;
using System.Threading.Tasks;
using Common.Ioc;
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Meso.Interfaces.UI.Views;
using Common.Mobile.Models;
using Common.Mobile.Models.Application;
using Meso.Core.Implementations.Application;
using Meso.Core.UI.Pages;
using Xamarin.Forms;
using Xunit;
using Zalvelia.Common.Utilities;

namespace CommonMobile.Tests
{
    /// <summary>
    /// Joining AppCollection hands the class the shared ServiceStandIn, and xUnit never runs two
    /// tests of one collection at the same time.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class AppTests
    {
        private readonly ServiceStandIn _service;

        public AppTests(ServiceStandIn service) => _service = service;

        [Fact]
        public async Task AppOpensOnZalveliasLoginPageWithItsBrandRegistered()
        {
            var app = await Platform.OnMain(() => new App());

            var page = Assert.IsType<PageLogin>(app.MainPage);
            // Single fails the test if the page's StackLayout holds anything besides the tagline
            // label.
            var tagline = (Label) ((StackLayout) page.Content).Children.Single();
            Assert.Equal("Order ONLINE, not IN Line®, & EARN REWARDS!", tagline.Text);
            Assert.Equal((Color.FromHex("#211E1F"), 20d), (tagline.TextColor, tagline.FontSize));

            var information = Assert.IsType<ApplicationInformation>(Ioc.Get<IApplicationInformation>());
            Assert.Equal(("Zalvelia", RewardsDisplayType.ImageOnly), (information.ApplicationName, information.RewardsDisplayType));
            Assert.Equal("#C81E18", information.ApplicationStyling.Colors.LoginButtonColor);
            var fonts = information.ApplicationStyling.Fonts;
            Assert.Equal(("RockwellNova-ExtraBold", "ProximaNova-Bold"), (fonts.HeaderFont.FontName, fonts.BodyFont.FontName));
            // Same rather than Equal: the menu font must be the very object used for the header,
            // not a copy with equal values.
            Assert.Same(fonts.HeaderFont, fonts.MenuFont);
            Assert.Equal((28, 16, 26, 24, 20), (fonts.HeaderFontSize, fonts.BodyFontSize, fonts.CarouselHeaderFontSize, fonts.LocationItemHeaderFontSize, fonts.LoginTagLineFontSize));
            Assert.Equal(60, information.ApplicationNeeds.ListViewActionButtonHeightRequest);

            // The cast expects the registered popup to be a ContentView whose content is a Label.
            var popup = await Platform.OnMain(() => (ContentView) Ioc.Get<IViewPopUpTextDisplay>());
            Assert.Equal(TextAlignment.Start, ((Label) popup.Content).HorizontalTextAlignment);
        }

        [Fact]
        public async Task LoggerSendsTheExceptionWithItsMessageAndStackTrace()
        {
            await Platform.OnMain(() => new App());
            Exception thrown;
            // Throwing and catching gives the exception a stack trace that names this method, and
            // the Guid keeps its message unique among reports the service already holds.
            try { throw new InvalidOperationException("logged " + Guid.NewGuid()); }
            catch (Exception e) { thrown = e; }

            await Ioc.Get<ILogger>().SendException(thrown);
            // A null exception is sent as well, and the last assertion expects the service to have
            // stored a report whose message is JSON null.
            await Ioc.Get<ILogger>().SendException(null);

            var report = _service.Get("/api/exceptions").Single(r => (string) r["exceptionMessage"] == thrown.Message);
            Assert.Equal(("Zalvelia", "Android"), ((string) report["application"], (string) report["osType"]));
            Assert.Contains(nameof(LoggerSendsTheExceptionWithItsMessageAndStackTrace), (string) report["stackTrace"]);
            Assert.Contains(_service.Get("/api/exceptions"), r => r["exceptionMessage"].Type == Newtonsoft.Json.Linq.JTokenType.Null);
        }
    }
}
