/*
 * Configures one branded app on top of the shared mobile base. RegisterApplicationNeeds is the
 * entry point: it runs the base registration, computes font sizes tuned per platform, fills an
 * ApplicationInformation with colors, fonts, feature flags, layout values and texts, and registers
 * three named fonts. It then passes that object to the overridden RegisterApplicationUi with Shell
 * navigation. That method lets the base register the UI first and then rebinds the pop-up text
 * view in the Ninject container. The remaining overrides set up the service layer, supply an empty
 * file data model and choose the login page as the first page.
 */
using Common.Ioc;
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Meso.Interfaces.UI.Pages;
using Common.Mobile.Meso.Interfaces.UI.Views;
using Common.Mobile.Models;
using Common.Mobile.Models.Application;
using Meso.Core;
using Meso.Core.Implementations.Application;
using Meso.Core.Models;
using Meso.Core.UI.Views;
using Ninject;
using Ninject.Syntax;


namespace Zalvelia.Common.Utilities
{
	public class ApplicationUtilities : ApplicationUtilitiesBase
	{
		/// <summary>
		/// Builds the full app configuration in a fixed order: base registration, size locals,
		/// platform adjustments, the information object, height tweaks, fonts and UI registration.
		/// Each later step reads values the earlier ones produced.
		/// </summary>
		public override void RegisterApplicationNeeds()
		{
			// Runs before anything else here, so the configuration below and the UI registration
			// at the end come after whatever the base registers.
			base.RegisterApplicationNeeds();

            // Default sizes step down by 2 from the body size: 18, 16, 14, 12. These locals feed
            // the Fonts block below, but not always under like-named properties.
            var bodyFontSize = 18;
            var itemHeaderSize = bodyFontSize - 2;
            var itemBodySize = itemHeaderSize - 2;
            var itemActionSize = itemBodySize - 2;

            // List sizes are offsets from one base. With 18, the item size is 16, action 14, dates
            // and status 12, and total 20.
            var listViewFontSize = 18;
            var listViewItemFontSize = listViewFontSize - 2;
            var listViewActionItemFontSize = listViewItemFontSize - 2;
            var listViewActionItemDatesFontSize = listViewFontSize - 6;
            var listViewActionItemStatusFontSize = listViewFontSize - 6;
            var listViewActionItemTotalFontSize = listViewFontSize + 2;

            // Fixed sizes that the platform branch below may replace. A platform other than iOS or
            // Android keeps all of these defaults.
            var carouselFontSize = 20;
            var paymentMethodItemFontSize = 18;
            var menuButtonFontSize = 16;
            var pageHeaderFontSize = 22;
            var headerFontSize = 20;
            var popupButtonFontSize = 30;
            var loginStartOrderButtonFontSize = 24;
            var loginButtonFontSize = 22;
            var loginTagLineFontSize = 18;
            var loginTextButtonFontSize = 24;

            // Platform Style

            if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
            {
                // iOS changes only the carousel, menu, page header and header sizes. The body
                // chain, list chain and login sizes keep their defaults.
                carouselFontSize = 22;
                menuButtonFontSize = 14;
                pageHeaderFontSize = 26;
                headerFontSize = 18;
            }
            else if (Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                // Android replaces these four values and, unlike iOS, also the popup, login, body,
                // list and payment sizes below.
                carouselFontSize = 26;
                menuButtonFontSize = 14;
                pageHeaderFontSize = 28;
                headerFontSize = 16;

                popupButtonFontSize = 24;
                loginStartOrderButtonFontSize = 20;
                loginButtonFontSize += 2;
                loginTagLineFontSize += 2;
                loginTextButtonFontSize += 2;

                // The derived locals were computed once from the old base, so they must be
                // reassigned here. Android also uses larger steps: 24, then 20, then 14, then 12.
                bodyFontSize = 24;
                itemHeaderSize = bodyFontSize - 4;
                itemBodySize = itemHeaderSize - 6;
                itemActionSize = itemBodySize - 2;

                // With a base of 24, the list sizes become item 22, action 20, dates 20, status 18
                // and total 26.
                listViewFontSize = 24;
                listViewItemFontSize = listViewFontSize - 2;
                listViewActionItemFontSize = listViewItemFontSize - 2;
                listViewActionItemDatesFontSize = listViewFontSize - 4;
                listViewActionItemStatusFontSize = listViewFontSize - 6;
                listViewActionItemTotalFontSize = listViewFontSize + 2;

                paymentMethodItemFontSize = 24;
            }

            // The Fonts block does not map each local to a like-named property. PageHeaderFontSize
            // is a fixed 30, HeaderFontSize takes pageHeaderFontSize, BodyFontSize takes
            // headerFontSize, ButtonFontSize takes popupButtonFontSize and PopupButtonFontSize
            // takes loginTextButtonFontSize. Location sizes take the body chain shifted one step,
            // and order sizes are offsets from listViewFontSize. On Android,
            // OrderItemDetailHeaderFontSize is 26 and OrderItemStringSize is 18.
            // RewardGaugeTextLoyaltyNameFontSize is headerFontSize + 10: 30 by default, 28 on iOS
            // and 26 on Android.
            var applicationInformation = new ApplicationInformation()
            {

                ApplicationName = "Zalvelia",
                AchDisplayName = "",
                LoyaltyCardName = "Zalvelia",
                LoyaltyCardCheckDigitLocation = 10,
                LoyaltyCardVirtualIdentifier = "9",
                AndroidAppId = "ANDROID_APP_ID",
                AndroidApiKey = "ANDROID_API_KEY",
                AndroidSenderId = "ANDROID_SENDER_ID",
                RewardsDisplayType = RewardsDisplayType.ImageOnly,
                ApplicationStyling = new ModelApplicationStyling()
                {
                    Colors = new ModelApplicationColors()
                    {
                        PrimaryApplicationBackground = "#00FFFFFF", 
                        PrimaryApplicationColor = "#C81E18",
                        SecondaryApplicationColor = "#C81E18",
                        PrimaryApplicationTextColor = "#FFFFFF",

                        ApplicationHeaderBarColor = "#00FFFFFF",

                        LoginPopUpBorderColor = "#00FFFFFF",
                        LoginPopUpBackgroundColor = "#FFFFFF",
                        LoginPopUpCloseButtonTextColor = "#211E1F",


                        LoginFieldTextColor = "#211E1F",
                        LoginButtonColor = "#C81E18",
                        LoginButtonBorder = "#C81E18",
                        LoginHeaderTextColor = "#211E1F",

                        LoginStartOrderButtonTextColor = "#FFFFFF",
                        LoginStartOrderButtonTappedTextColor = "#C81E18",

                        LoginStartOrderButtonBorderColor = "#C81E18",
                        LoginStartOrderButtonBorderTappedColor = "#C81E18",
                        LoginStartOrderButtonColor = "#C81E18",
                        LoginStartOrderTappedButtonColor = "#FFFFFF",

                        LoginTextButtonColor = "#211E1F",
                        LoginSeperatorColor = "#211E1F",
                        MainStartOrderButtonTextColor = "#FFFFFF",
                        MainStartOrderButtonTappedTextColor = "#C81E18",

                        MainStartOrderButtonBorderColor = "#C81E18",
                        MainStartOrderButtonBorderTappedColor = "#C81E18",
                        MainStartOrderButtonColor = "#C81E18",
                        MainStartOrderTappedButtonColor = "#FFFFFF",

                        RegisterFieldTextColor = "#211E1F",
                        AccountFieldTextColor = "#211E1F",
                        BiometricButtonColor = "#C81E18",

                        PrimaryApplicationLinkColor = "#C81E18",

                        ApplicationMenuColor = "#FFFFFF",
                        ApplicationMenuRowTextColor = "#211E1F",
                        ApplicationMenuSeparatorColor = "#C81E18",
                        ApplicationGroupHeaderBarColor = "#C81E18",

                        PopUpTextColor = "#C81E18",
                        PopupBorderColor = "#C81E18",
                        PopupBackgroundColor = "#FFFFFF",
                        PopUpButtonTextColor = "#FFFFFF",
                        PopUpButtonColor = "#C81E18",

                        RewardsTaglineHeres1TextColor = "#211E1F",
                        RewardsTaglineHeres2TextColor = "#211E1F",

                        MenuButtonColor = "#FFFFFF",
                        BackArrowColor = "#C81E18"
                    },
                    Fonts = new ModelApplicationFonts()
                    {
                        ButtonFontSize = popupButtonFontSize,
                        CarouselHeaderFontSize = carouselFontSize,
                        MenuFontSize = menuButtonFontSize,
                        MenuFontAttributes = Xamarin.Forms.FontAttributes.None,
                        PageHeaderFontSize = 30,
                        HeaderFontSize = pageHeaderFontSize,
                        BodyFontSize = headerFontSize,
                        PopupButtonFontSize = loginTextButtonFontSize,
                        LoginStartOrderFontSize = loginStartOrderButtonFontSize,
                        LoginTagLineFontSize = loginTagLineFontSize,
                        LoginButtonFontSize = loginButtonFontSize,
                        LoginTextButtonFontSize = loginTextButtonFontSize,
                        LocationItemHeaderFontSize = bodyFontSize,
                        LocationItemBodyFontSize = itemHeaderSize,
                        LocationItemActionFontSize = itemBodySize,
                        LocationDistanceFontSize = itemActionSize,
                        OrderItemHeaderFontSize = listViewFontSize,
                        OrderItemDetailHeaderFontSize = listViewFontSize + 2,
                        OrderItemTotalDate = listViewActionItemDatesFontSize,
                        OrderItemStringSize = listViewFontSize - 6,
                        OrderItemFontSize = listViewFontSize - 2,
                        OrderSubItemFontSize = listViewFontSize - 4,
                        PaymentMethodItemFontSize = paymentMethodItemFontSize,
                        RewardsLoyaltyNumberFontSize = headerFontSize,
                        RewardGaugeTextLoyaltyNameFontSize = headerFontSize + 10,
                        RewardsTaglineHeader1FontSize = headerFontSize - 4,
                        RewardsTaglineHeader2FontSize = headerFontSize - 4
                    }
                },
                ApplicationNeeds = new ModelApplicationNeeds()
                {
                    TestingUserName = "tester@testing.example",
                    TestingPassword = "TESTING_PASSWORD",
                    ShowLoginHeaderImage = false,
                    UseImageForStartOrderButton = false,
                    UseImageForStartOrderButtonMainScreen = false,
                    HasCarouselHome = false,
                    HasMenuSeparators = true,
                    PastOrderImHere = true,
                    ShowGiftCards = true,
                    GiftCardLinks = "https://www.zalvelia.com/gift",
                    PageHeaderShowText = false,
                    HasOrdering = true,
                    HasOffers = false,
                    HasDeals = false,
                    HasLoyalty = true,
                    HasFacebookIntegration = false,
                    ShowAddressOnRegistration = false,
                    ShowAddressOnAccount = false,
                    RequiresLoyaltyDuringRegistration = false,
                    ShowLoyaltyDuringRegistration = false,
                    ShowReferralOnRegistration = false,
                    ShowLoyaltyOnAccount = false,
                    LoadingPageBackgroundImage = "app_background_loading.png",
                    ShowLoadingText = false,
                    ShowLoadingAnimation = true,
                    UseBackgroundImageForAccount = true,
                    HomeNavigationBackgroundImage = "custom_app_main_background.png",
                    LoginScreenLogoHeightRequest = 200,
                    LoginScreenLogoMargin = new Xamarin.Forms.Thickness(20, 10, 20, 0),
                    LoginScreenSignUpLoginMargin = new Xamarin.Forms.Thickness(0, 0, 0, 25),
                    LoginScreenFooterMargin = new Xamarin.Forms.Thickness(0,30,0,0),
                    HomeLogoHeightRequest = 50,
                    HomeNavigationHeight = new Xamarin.Forms.GridLength(25, Xamarin.Forms.GridUnitType.Star),
                    HomeLogoMargin = new Xamarin.Forms.Thickness(0, 5, 5, 0),
                    HomeBackgroundImageMargin = new Xamarin.Forms.Thickness(0, 0, 0, 50),
                    HomeNavigationMargin = new Xamarin.Forms.Thickness(0, -25, 0, 0),
                    LoginPageTagLine = "Order ONLINE, not IN Line®, & EARN REWARDS!",
                    RewardsTaglineHeader1Text = "GET 1 POINT FOR EVERY $1 SPENT.",
                    RewardsTaglineHeader2Text = "",
                    RewardsPageTagLine = "PROGRAM DETAILS -\n\n* Earn 1 point* for every $1 spent (*$.0625 per point)\n\n* Earn & redeem REWARDS by using your registered online or mobile app account each time you order TOGO.\n\n* Available REWARDS will show in your payment types upon checkout.\n\nYou may also earn & redeem rewards when dining at your favorite Groucho's Deli location by entering your phone number at checkout.\n\nTo learn how to sync your in store and online account or for full program details, visit <a href=\"http://www.zalvelia.com/rewards\">www.zalvelia.com/rewards</a>. Questions, please email <a href=\"mailto:rewards@zalvelia.com\">rewards@zalvelia.com</a>",
                    ShowLoyaltyAccountNumber = false,
                    ShowOnlyPoints = true,
                    LoyaltyAccumulationName = "POINTS"
                },
                RegistrationValidation = new ModelRegistrationValidation()
                {
                    ValidatePhoneNumber = true,
                    ValidateAddress = false,
                    ValidateLoyalty = false,
                    ValidateZip = false
                }
            };

            // The initializer never sets ListViewActionButtonHeightRequest. These lines adjust
            // whatever value ModelApplicationNeeds starts with: 15 more on iOS, 5 less on Android,
            // unchanged elsewhere.
            if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
            {
                applicationInformation.ApplicationNeeds.ListViewActionButtonHeightRequest += 15;
            }
            else if (Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                applicationInformation.ApplicationNeeds.ListViewActionButtonHeightRequest -= 5;
            }

            // The fonts are added after the object is built because AddFont is a method call and
            // cannot appear inside the object initializer.
            var headerFont = new ModelFont("rockwell_novna_extrabold.ttf", "RockwellNova-ExtraBold");
            var bodyFont = new ModelFont("proxima_nova_bold.ttf", "ProximaNova-Bold");
            // MenuFont reuses the same ModelFont instance as HeaderFont, so both keys refer to one
            // object.
            var menuFont = headerFont;

            // Fonts are stored under the keys HeaderFont, BodyFont and MenuFont, and code that
            // looks them up must use these exact strings.
            applicationInformation.ApplicationStyling.Fonts.AddFont("HeaderFont", headerFont);
            applicationInformation.ApplicationStyling.Fonts.AddFont("BodyFont", bodyFont);
            applicationInformation.ApplicationStyling.Fonts.AddFont("MenuFont", menuFont);
            

            // Calls the override below rather than the base directly, so the pop-up text view
            // rebinding runs as part of this registration, with Shell as the navigation control.
            RegisterApplicationUi(applicationInformation, NavigationControl.Shell);
        }
        /// <summary>
        /// Registers the UI from the finished configuration and then adjusts one container binding.
        /// It receives the object built in RegisterApplicationNeeds.
        /// </summary>
        public override void RegisterApplicationUi(IApplicationInformation applicationInformation, NavigationControl navigationToUse)
		{
			
			// Rebind removes any existing binding for IViewPopUpTextDisplay and adds the new one,
			// so it has to run after the base registration; a binding the base made later would
			// not be replaced.
			base.RegisterApplicationUi(applicationInformation, navigationToUse);

			// Whenever the interface is resolved, Ninject passes TextAlignment.Start to the
			// ViewPopUpTextDisplay constructor parameter of type TextAlignment, so pop-up text is
			// start-aligned.
			Ioc.Container.Rebind<IViewPopUpTextDisplay>().To<ViewPopUpTextDisplay>().WithConstructorArgument<Xamarin.Forms.TextAlignment>(Xamarin.Forms.TextAlignment.Start);
		}


        /// <summary>
        /// Takes the url and production flag through the base signature, with production defaulting
        /// to false.
        /// </summary>
        public override void RegisterServiceLayer(string url, bool production = false)
        {
            // Whatever url and production flag the caller passes, the base is called with an empty
            // url and production set to true.
            base.RegisterServiceLayer(string.Empty, true);
        }
        /// <summary>
        /// Supplies the file data model the base asks for.
        /// </summary>
        public override IFileData GetFileData()
        {
            // Returns a fresh ModelFileData on each call, so callers never share an instance
            // through this method.
            return new ModelFileData();
        }
        /// <summary>
        /// Chooses the page the app opens on.
        /// </summary>
        public override Xamarin.Forms.Page GetApplicationFirstPage()
        {
            // Resolves IPageLogin from the container. If the resolved object is not a
            // Xamarin.Forms Page, the as cast yields null instead of throwing.
            return Ioc.Get<IPageLogin>() as Xamarin.Forms.Page;
        }
    }
}
