/*
 * Builds the login page from the brand's values: a background colour and one centred tagline label
 * inside a vertical stack.
 */
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Meso.Interfaces.UI.Pages;
using Xamarin.Forms;

namespace Meso.Core.UI.Pages
{
    /// <summary>
    /// The first page: the brand's login tagline on its background, in the brand's colour and size.
    /// </summary>
    public class PageLogin : ContentPage, IPageLogin
    {
        /// <summary>
        /// The container supplies applicationInformation from the constant bound in
        /// RegisterApplicationUi, so that call must come before this page is resolved.
        /// </summary>
        public PageLogin(IApplicationInformation applicationInformation)
        {
            var colors = applicationInformation.ApplicationStyling.Colors;
            // Colours are hex strings read with Color.FromHex, for example #336699, or an
            // eight-digit form with alpha first.
            BackgroundColor = Color.FromHex(colors.PrimaryApplicationBackground);
            Content = new StackLayout
            {
                Children =
                {
                    new Label
                    {
                        Text = applicationInformation.ApplicationNeeds.LoginPageTagLine,
                        TextColor = Color.FromHex(colors.LoginTaglineTextColor),
                        FontSize = applicationInformation.ApplicationStyling.Fonts.LoginTagLineFontSize,
                        HorizontalTextAlignment = TextAlignment.Center
                    }
                }
            };
        }
    }
}
