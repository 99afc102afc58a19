/*
 * Collects per-app feature switches, layout sizes, images and texts that screens read to shape
 * themselves. Defaults come in three layers: property initializers, then the constructor's
 * platform switch for iOS and Android sizes, then a fixed block of shared values. Anything none of
 * these touches keeps its type default, such as false, zero, null or an all-zero Thickness.
 * Callers then overwrite whatever a given app needs. One property falls back to another while it
 * is unset.
 */
using Xamarin.Forms;

namespace Common.Mobile.Models.Application
{
    public class ModelApplicationNeeds
    {
        /// <summary>
        /// Null means not set; in that case the main-screen choice follows
        /// UseImageForStartOrderButton.
        /// </summary>
        private bool? _useImageForStartOrderButtonMainScreen;

        public int ListViewActionButtonHeightRequest { get; set; }
        public ImageSource AccountPageBackground { get; set; }

        public bool ShowAddressOnAccount { get; set; }
        public bool UseBackgroundImageForAccount { get; set; }
        public bool ShowLoyaltyOnAccount { get; set; }

        public bool HasCarouselHome { get; set; }
        public bool HasMenuSeparators { get; set; }
        public bool HasRoundedPopups { get; set; }
        public bool HasDeals { get; set; }
        public bool HasLoyalty { get; set; }
        public bool HasOffers { get; set; }
        public bool HasOrdering { get; set; }

        public bool AllowLoyaltyScan { get; set; }
        public bool AllowOffersToBeOpted { get; set; }
        public bool AllowOffersToOpen { get; set; }

        public bool HasStandardOffersInCarousel { get; set; }
        public bool HasAutomaticOffersInCarousel { get; set; }
        public bool HasPunchCardsInCarousel { get; set; }

        public bool HasFacebookIntegration { get; set; }
        public string FacebookAppName { get; set; }
        public string FacebookAppId { get; set; }
        public int DefaultOfferImageCount { get; set; }
        public int DefaultDealsImageCount { get; set; }
        public bool PageHeaderShowText { get; set; }
        public string DemoImageSet { get; set; }
        public double HomeLogoHeightRequest { get; set; }
        public Thickness HomeLogoMargin { get; set; }
        public ImageSource HomeNavigationBackgroundImage { get; set; }
        public Thickness HomeNavigationMargin { get; set; }
        public GridLength HomeNavigationHeight { get; set; }
        public Thickness HomeBackgroundImageMargin { get; set; }
        public bool StartOrderWithinNavigation { get; set; }

        /// <summary>
        /// The getter never yields null, because the fallback is a plain bool. With
        /// UseImageForStartOrderButton true and this never set, it reads true. Set this to false
        /// and it reads false whatever the other says; set it back to null and the fallback
        /// returns.
        /// </summary>
        public bool? UseImageForStartOrderButtonMainScreen
        {
            get => _useImageForStartOrderButtonMainScreen ?? UseImageForStartOrderButton;
            set => _useImageForStartOrderButtonMainScreen = value;
        }

        public ImageSource LoadingPageBackgroundImage { get; set; }

        /// <summary>
        /// Initializers such as this run before the constructor body. The constructor does not set
        /// this property, so DoubleCircle stays until a caller changes it.
        /// </summary>
        public LoadingAnimation LoadingAnimation { get; set; } = LoadingAnimation.DoubleCircle;

        public bool ShowLoadingAnimation { get; set; } = true;
        public bool ShowLoadingText { get; set; } = true;

        public double LoginScreenHeaderHeightRequest { get; set; } = 150;
        public Thickness LocationSearchBarMargin { get; set; }
        public string LocationsFilterPlaceholderText { get; set; }
        public bool ShowLocationsExpanded { get; set; }
        public int LocationDetailSize { get; set; }
        public string TestingUserName { get; set; }
        public string TestingPassword { get; set; }
        public bool UsesBiometrics { get; set; }
        public bool ShowLoginHeaderImage { get; set; }
        /// <summary>
        /// Thickness takes left, top, right, bottom, so the logo gets 60 units on each side and
        /// none above or below.
        /// </summary>
        public Thickness LoginScreenLogoMargin { get; set; } = new Thickness(60, 0, 60, 0);
        public LoginType LoginType { get; set; }
        public string SsoLoginPath { get; set; }
        public string SsoRegisterPath { get; set; }
        public LayoutOptions LoginScreenVerticalAlignment { get; set; }
        public Thickness LoginScreenSignUpLoginMargin { get; set; } = new Thickness(0);
        /// <summary>
        /// Only the top side is non-zero here, giving 40 units above the footer.
        /// </summary>
        public Thickness LoginScreenFooterMargin { get; set; } = new Thickness(0, 40, 0, 0);
        public int LoginScreenLogoHeightRequest { get; set; }
        public string LoginPageTagLine { get; set; }
        public Thickness LoginScreenStartOrderButtonPadding { get; set; } =
            new Thickness(20, 20, 20, 20);

        /// <summary>
        /// Defaults to false and also supplies UseImageForStartOrderButtonMainScreen while that
        /// property is unset.
        /// </summary>
        public bool UseImageForStartOrderButton { get; set; }
        public LoyaltyNumberType LoyaltyNumberType { get; set; }
        public LoyaltyNumberType LoyaltyDisplayNumberType { get; set; }
        public CodeGenerationType CodeGenerationType { get; set; }
        public int LoyaltyCodeHeight { get; set; }
        public int LoyaltyCodeWidth { get; set; }
        public Thickness MainScreenStartOrderPadding { get; set; }
        public string ImHereButtonImage { get; set; }
        public string ImHereButtonImageTapped { get; set; }
        public bool ShowCareers { get; set; }
        public string CareersLink { get; set; }
        public bool ShowGiftCards { get; set; }
        public string GiftCardLinks { get; set; }
        public string MenuSignInRegisterText { get; set; }
        public string MenuSignOutText { get; set; }
        public bool PastOrderImHere { get; set; }
        public int PastOrderCollapsedHeight { get; set; }
        public int PastOrdersItemHeight { get; set; }
        public int PastOrdersSubItemHeight { get; set; }
        public int PastOrdersBufferHeight { get; set; }
        public bool ShowAddressOnRegistration { get; set; }
        public bool ShowLoyaltyDuringRegistration { get; set; }
        public bool RequiresLoyaltyDuringRegistration { get; set; }
        public string LoyaltyRegistrationName { get; set; }
        public bool ShowReferralOnRegistration { get; set; }
        public string RewardsPageTagLine { get; set; }
        public string RewardsTaglineHeader1Text { get; set; }
        public string RewardsTaglineHeader2Text { get; set; }
        public string RewardsAstriskText { get; set; }
        public bool RewardsShowInfoButton { get; set; }
        public string LoyaltyAccumulationName { get; set; }
        public bool ShowLoyaltyAccountNumber { get; set; }
        public bool ShowOnlyPoints { get; set; }

        /// <summary>
        /// The platform is read once, here, so the sizes set in the switch reflect the platform at
        /// construction and do not change later.
        /// </summary>
        public ModelApplicationNeeds()
        {
            // RuntimePlatform is compared with the iOS and Android names. On any other platform no
            // case matches, so the five integer sizes stay zero and HomeLogoMargin stays an
            // all-zero Thickness.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    HomeLogoMargin = new Thickness(0, 20, 12, 0);
                    LocationDetailSize = 145;
                    ListViewActionButtonHeightRequest = 30;
                    PastOrdersItemHeight = 20;
                    PastOrdersSubItemHeight = 15;
                    PastOrdersBufferHeight = 50;
                    break;
                case Device.Android:
                    HomeLogoMargin = new Thickness(0, 16, 12, 0);
                    LocationDetailSize = 195;
                    ListViewActionButtonHeightRequest = 65;
                    PastOrdersItemHeight = 25;
                    PastOrdersSubItemHeight = 20;
                    PastOrdersBufferHeight = 65;
                    break;
            }

            // Address, loyalty and referral fields are shown at registration, with loyalty
            // required, and address and loyalty are shown on the account page. Ordering, carousel
            // home, loyalty scan, careers and gift cards are not set and so stay off.
            PastOrderCollapsedHeight = 70;
            ShowAddressOnRegistration = true;
            ShowAddressOnAccount = true;
            RequiresLoyaltyDuringRegistration = true;
            ShowLoyaltyDuringRegistration = true;
            ShowReferralOnRegistration = true;
            ShowLoyaltyOnAccount = true;

            UsesBiometrics = true;

            HasDeals = true;
            HasLoyalty = true;
            HasOffers = true;

            AllowOffersToOpen = true;
            AllowOffersToBeOpted = true;

            HasStandardOffersInCarousel = true;
            HasAutomaticOffersInCarousel = true;
            HasPunchCardsInCarousel = true;

            HasRoundedPopups = true;
            HasMenuSeparators = true;

            UseBackgroundImageForAccount = false;

            HomeLogoHeightRequest = 2000;
            HomeBackgroundImageMargin = new Thickness(0, 0, 0, 0);
            HomeNavigationMargin = new Thickness(0, 0, 0, 0);
            // A string converts implicitly to a file ImageSource. The same file backs the home
            // navigation, loading page and account page backgrounds.
            HomeNavigationBackgroundImage = "app_background.png";
            HomeNavigationHeight = new GridLength(38, GridUnitType.Auto);
            StartOrderWithinNavigation = false;
            // Twenty units on every side, matching the initializer of the login screen's
            // start-order button padding.
            MainScreenStartOrderPadding = new Thickness(20, 20, 20, 20);
            LoadingPageBackgroundImage = "app_background.png";
            AccountPageBackground = "app_background.png";
            LoginType = LoginType.BriroRioApi;
            LoginScreenVerticalAlignment = LayoutOptions.EndAndExpand;
            LoginScreenLogoHeightRequest = 9999;
            LoginPageTagLine = "Order faster, ditch the line, & earn rewards.";

            LoyaltyRegistrationName = "Loyalty";
            LoyaltyAccumulationName = "Points";
            RewardsPageTagLine = "";
            RewardsShowInfoButton = false;

            MenuSignInRegisterText = "SIGN IN / REGISTER";
            MenuSignOutText = "SIGN OUT";

            // Gives the location search bar 10 units of margin on the left and right and none
            // above or below.
            LocationSearchBarMargin = new Thickness(10, 0, 10, 0);
            LocationsFilterPlaceholderText = "Enter Name, City, State or Zip Code";

            PageHeaderShowText = false;
            DemoImageSet = "Food";

            // Both the number encoded in the loyalty code and the number displayed start as the
            // account number, rendered as a 250 by 250 QR code. The two can be set independently.
            LoyaltyNumberType = LoyaltyNumberType.AccountNumber;
            LoyaltyDisplayNumberType = LoyaltyNumberType.AccountNumber;
            CodeGenerationType = CodeGenerationType.QrCode;
            LoyaltyCodeHeight = 250;
            LoyaltyCodeWidth = 250;
            ShowLoyaltyAccountNumber = true;
        }
    }
}
