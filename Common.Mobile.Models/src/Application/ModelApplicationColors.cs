namespace Common.Mobile.Models.Application
{
    /// <summary>
    /// Service layer colors
    /// </summary>
    public class ModelApplicationColors
    {
        /// <summary>
        /// Primary application Color represents the main body of the application and the dedominant color of the application
        /// </summary>
        public string PrimaryApplicationColor { get; set; }

        /// <summary>
        /// SecondaryApplicationColor is another color to used as an accent color
        /// </summary>
        public string SecondaryApplicationColor { get; set; }

        /// <summary>
        /// Primary Background color
        /// </summary>
        private string _primaryApplicationBackground;
        /// <summary>
        /// Null means unset; the getter then returns "#00FFFFFF", which in the ARGB hex form
        /// Xamarin.Forms reads is white with zero alpha, so the background is fully transparent.
        /// </summary>
        public string PrimaryApplicationBackground
        {
            get { return _primaryApplicationBackground ?? "#00FFFFFF"; }
            set => _primaryApplicationBackground = value;
        }

        /// <summary>
        /// PrimaryApplicationDarkModeBackground is another background color that can provide anoter visual appearance to the application
        /// </summary>
        private string _primaryApplicationDarkModeBackground;
        /// <summary>
        /// Unlike the light background this falls back to opaque black, not to a transparent value.
        /// </summary>
        public string PrimaryApplicationDarkModeBackground
        {
            get { return _primaryApplicationDarkModeBackground ?? "#000000"; }
            set => _primaryApplicationDarkModeBackground = value;
        }

        /// <summary>
        /// PrimaryApplicationTextColor is the color for text
        /// </summary>
        public string PrimaryApplicationTextColor { get; set; }

        /// <summary>
        /// LoadingAnimationColor is the color for the loading animation
        /// </summary>
        private string _loadingAnimationColor;
        /// <summary>
        /// Returns SecondaryApplicationColor when unset, so it is null whenever both are unset.
        /// </summary>
        public string LoadingAnimationColor
        {
            get { return _loadingAnimationColor ?? SecondaryApplicationColor; }
            set => _loadingAnimationColor = value;
        }

        /// <summary>
        /// LoadingTextColor is the color for the loading text
        /// </summary>
        private string _loadingTextColor;
        /// <summary>
        /// Chains through LoadingAnimationColor: unset here, then the loading animation color, then
        /// SecondaryApplicationColor.
        /// </summary>
        public string LoadingTextColor
        {
            get { return _loadingTextColor ?? LoadingAnimationColor; }
            set => _loadingTextColor = value;
        }

        /// <summary>
        ///  The hex value of the loginColorOverlay.
        /// </summary>
        private string _loginColorOverlay;
        public string LoginColorOverlay
        {
            // Unset gives a transparent overlay, so a login page with no configured overlay draws
            // nothing over its background.
            get { return _loginColorOverlay ?? ("#00FFFFFF"); }
            set => _loginColorOverlay = value; 
        }

        /// <summary>
        /// The hex value of the loginTaglineTextColor.
        /// </summary>
        private string _loginTaglineTextColor;
        public string LoginTaglineTextColor
        {
            // Chain is LoginHeaderTextColor, then LoginFieldTextColor, then
            // PrimaryApplicationTextColor, and it ends null if all of these are unset.
            get { return _loginTaglineTextColor ?? LoginHeaderTextColor; } 
            set => _loginTaglineTextColor = value; 
        }

        /// <summary>
        /// loginStartOrderButtonBorderColor is the start order button border color
        /// </summary>
        private string _loginStartOrderButtonBorderColor;
        public string LoginStartOrderButtonBorderColor
        { 
            // Transparent by default, so the start order button shows no visible border unless one
            // is configured.
            get { return _loginStartOrderButtonBorderColor ?? ("#00FFFFFF"); } 
            set => _loginStartOrderButtonBorderColor = value; 
        }

        /// <summary>
        /// loginStartOrderButtonBorderTappedColor is the start order button border color when it is tapped
        /// </summary>
        private string _loginStartOrderButtonBorderTappedColor;
        public string LoginStartOrderButtonBorderTappedColor
        {
            // When unset, the tapped border takes the button fill color and so blends into the
            // button on press.
            get { return _loginStartOrderButtonBorderTappedColor ?? LoginStartOrderButtonColor; }
            set => _loginStartOrderButtonBorderTappedColor = value;
        }

        /// <summary>
        /// loginStartOrderButtonColor is the sart order button color
        /// </summary>
        private string _loginStartOrderButtonColor;
        public string LoginStartOrderButtonColor
        {
            // Falls back to ApplicationButtonColor, which falls back to PrimaryApplicationColor.
            get { return _loginStartOrderButtonColor ?? ApplicationButtonColor; }
            set => _loginStartOrderButtonColor = value;
        }

        /// <summary>
        /// LoginStartOrderTappedButtonColor is the sart order button color when it is tapped
        /// </summary>
        private string _loginStartOrderTappedButtonColor;
        public string LoginStartOrderTappedButtonColor
        {
            // Unlike most tapped colors, this one defaults to a fixed opaque white rather than to
            // another property.
            get { return _loginStartOrderTappedButtonColor ?? ("#FFFFFF"); }
            set => _loginStartOrderTappedButtonColor = value;
        }

        /// <summary>
        /// loginStartOrderButtonTextColor is the start order button text color
        /// </summary>
        private string _loginStartOrderButtonTextColor;
        public string LoginStartOrderButtonTextColor
        {
            get { return _loginStartOrderButtonTextColor ?? PrimaryApplicationTextColor; }
            set => _loginStartOrderButtonTextColor = value;
        }

        /// <summary>
        /// LoginStartOrderButtonTappedTextColor is the start order button text color when it is tapped
        /// </summary>
        private string _loginStartOrderButtonTappedTextColor;
        public string LoginStartOrderButtonTappedTextColor
        {
            // Tapped text defaults to the untapped button fill. Against the default white tapped
            // fill, the text color then swaps with the background on press.
            get { return _loginStartOrderButtonTappedTextColor ?? LoginStartOrderButtonColor; }
            set => _loginStartOrderButtonTappedTextColor = value;
        }

        /// <summary>
        /// The hex value of the mainPageBackgroundColor.
        /// </summary>
        private string _mainPageBackgroundColor;
        public string MainPageBackgroundColor
        {
            // Falls back to PrimaryApplicationBackground, which is never null, so this getter
            // never returns null.
            get { return _mainPageBackgroundColor ?? PrimaryApplicationBackground; }
            set => _mainPageBackgroundColor = value;
        }

        /// <summary>
        /// The hex value of the MainStartOrderButtonBorderColor.
        /// </summary>
        private string _mainStartOrderButtonBorderColor;
        public string MainStartOrderButtonBorderColor
        {
            // Each MainStartOrder* getter below falls back to its LoginStartOrder* counterpart, so
            // configuring the login button also styles the main page button.
            get { return _mainStartOrderButtonBorderColor ?? LoginStartOrderButtonBorderColor; }
            set => _mainStartOrderButtonBorderColor = value;
        }

        /// <summary>
        /// The hex value of the mainStartOrderButtonBorderTappedColor.
        /// </summary>
        private string _mainStartOrderButtonBorderTappedColor;
        public string MainStartOrderButtonBorderTappedColor
        {
            get { return _mainStartOrderButtonBorderTappedColor ?? LoginStartOrderButtonBorderTappedColor; }
            set => _mainStartOrderButtonBorderTappedColor = value;
        }

        /// <summary>
        /// The hex value of the MainStartOrderButtonColor.
        /// </summary>
        private string _mainStartOrderButtonColor;
        public string MainStartOrderButtonColor
        {
            get { return _mainStartOrderButtonColor ?? LoginStartOrderButtonColor; }
            set => _mainStartOrderButtonColor = value;
        }

        /// <summary>
        /// The hex value of the MainStartOrderTappedButtonColor.
        /// </summary>
        private string _mainStartOrderTappedButtonColor;
        public string MainStartOrderTappedButtonColor
        {
            get { return _mainStartOrderTappedButtonColor ?? LoginStartOrderTappedButtonColor; }
            set => _mainStartOrderTappedButtonColor = value;
        }

        /// <summary>
        /// The hex value of the mainStartOrderButtonTextColor.
        /// </summary>
        private string _mainStartOrderButtonTextColor;
        public string MainStartOrderButtonTextColor
        {
            get { return _mainStartOrderButtonTextColor ?? LoginStartOrderButtonTextColor; }
            set => _mainStartOrderButtonTextColor = value;
        }

        /// <summary>
        /// The hex value of the MainStartOrderButtonTappedTextColor.
        /// </summary>
        private string _mainStartOrderButtonTappedTextColor;
        public string MainStartOrderButtonTappedTextColor
        {
            get { return _mainStartOrderButtonTappedTextColor ?? LoginStartOrderButtonTappedTextColor; }
            set => _mainStartOrderButtonTappedTextColor = value;
        }

        /// <summary>
        /// The hex value of the location icon color.
        /// </summary>
        private string _locationIconColor;
        public string LocationIconColor
        {
            // Chain is ApplicationGroupHeaderBarColor, then PopupBackgroundColor. That last step
            // reads PrimaryApplicationColor and throws if it is null.
            get { return _locationIconColor ?? ApplicationGroupHeaderBarColor; }
            set => _locationIconColor = value;
        }

        /// <summary>
        /// PopupBorderColor the border outline color of the popups. 
        /// </summary>
        private string _popBorderColor;
       
       /// <summary>
       /// LoginPopUpBorderColor the border outline color of the login popup. 
       /// </summary>
        private string _loginPopUpBorderColor;
        /// <summary>
        /// Property reached through the field declared above; the popup border's own getter is
        /// further down beside PopupBorderColor.
        /// </summary>
        public string LoginPopUpBorderColor
        {
            // Falls back to PopupBorderColor, then SecondaryApplicationColor.
            get { return _loginPopUpBorderColor ?? PopupBorderColor; }
            set => _loginPopUpBorderColor = value;
        }

        /// <summary>
        /// LoginPopUpBackgroundColor the inner boarder background color of the login popup.
        /// </summary>
        private string _loginPopUpBackgroundColor;
        public string LoginPopUpBackgroundColor 
        {
            // Falls back to PopupBackgroundColor, which throws a NullReferenceException when both
            // it and PrimaryApplicationColor are unset.
            get { return _loginPopUpBackgroundColor ?? PopupBackgroundColor; }
            set => _loginPopUpBackgroundColor = value;
        }

        /// <summary>
        /// LoginPopUpCloseButtonTextColor the color of the close x button in the header of the login popup. 
        /// </summary>
        private string _loginPopUpCloseButtonTextColor;
        public string LoginPopUpCloseButtonTextColor 
        {
            get { return _loginPopUpCloseButtonTextColor ?? "#FFFFFF"; }
            set => _loginPopUpCloseButtonTextColor = value; 
        }

        /// <summary>
        /// LoginFieldTextColor is the color of the text in the username and password fields on the login page
        /// </summary>
        private string _loginFieldTextColor;
        public string LoginFieldTextColor
        {
            get { return _loginFieldTextColor ?? PrimaryApplicationTextColor; }
            set => _loginFieldTextColor = value;
        }

        /// <summary>
        /// LoginHeaderTextColor is the color of the header on the login page
        /// This is usually different from the login field text color but will default to that if not specified
        /// </summary>
        private string _loginHeaderTextColor;
        public string LoginHeaderTextColor
        {
            get { return _loginHeaderTextColor ?? LoginFieldTextColor; }
            set => _loginHeaderTextColor = value;
        }

        /// <summary>
        /// loginTextButtonColor is the color of the text buttons on the login page
        /// By default this is the same color as the text fields but can be overridden
        /// </summary>
        private string _loginTextButtonColor;
        public string LoginTextButtonColor
        { 
            get { return _loginTextButtonColor ?? LoginFieldTextColor; }
            set => _loginTextButtonColor = value;
        }

        /// <summary>
        /// loginTextButtonTappedColor is the color of the text buttons when pressed on the login page
        /// By default this is the same color as the application button text when tapped.
        /// </summary>
        private string _loginTextButtonTappedColor;
        public string LoginTextButtonTappedColor
        {
            // ApplicationButtonTextTappedColor has no fallback, so this stays null unless one of
            // the two is set.
            get { return _loginTextButtonTappedColor ?? ApplicationButtonTextTappedColor; }
            set => _loginTextButtonTappedColor = value;
        }

        /// <summary>
        /// loginButtonBorder is the border color of the button on the login page
        /// </summary>
        private string _loginButtonBorder;
        public string LoginButtonBorder
        {
            get { return _loginButtonBorder ?? ApplicationButtonBorderColor; }
            set => _loginButtonBorder = value;
        }

        /// <summary>
        /// loginButtonBorderTappedColor is the buttom color of the border when pressed on the login page
        /// By default this is the same color as the application button border when tapped.
        /// </summary>
        private string _loginButtonBorderTappedColor;
        public string LoginButtonBorderTappedColor
        {
            // ApplicationButtonBorderTappedColor has no fallback, so this is null unless one of
            // them is set.
            get { return _loginButtonBorderTappedColor ?? ApplicationButtonBorderTappedColor; }
            set => _loginButtonBorderTappedColor = value;
        }

        /// <summary>
        /// loginButtonColor is the buttom color of the button on the login page
        /// </summary>
        private string _loginButtonColor;

        public string LoginButtonColor
        {
            get { return _loginButtonColor ?? ApplicationButtonColor; }
            set => _loginButtonColor = value;
        }

        /// <summary>
        /// loginButtonTappedColor is the buttom color of the button when pressed on the login page
        /// By default this is the same color as the application buttons when tapped.
        /// </summary>
        private string _loginButtonTappedColor;
        public string LoginButtonTappedColor
        {
            // ApplicationButtonTappedColor has no fallback, so this is null unless one of them is
            // set.
            get { return _loginButtonTappedColor ?? ApplicationButtonTappedColor; }
            set => _loginButtonTappedColor = value;
        }

        /// <summary>
        /// loginButtonTextColor is the buttom's text color of the button on the login page
        /// By default this is the same color as the application button text.
        /// </summary>
        private string _loginButtonTextColor;
        public string LoginButtonTextColor
        {
            get { return _loginButtonTextColor ?? ApplicationButtonTextColor; }
            set => _loginButtonTextColor = value;
        }

        /// <summary>
        /// The color of the seperator on the login page
        /// </summary>
        private string _loginSeperatorColor;
        public string LoginSeperatorColor
        {
            // Chain is LoginTextButtonColor, then LoginFieldTextColor, then
            // PrimaryApplicationTextColor.
            get { return _loginSeperatorColor ?? LoginTextButtonColor; }
            set => _loginSeperatorColor = value;
        }

        /// <summary>
        /// registerFieldBackground, is the color of the background in text fields on the register page
        /// By default, this is a tranlucent white.
        /// </summary>
        private string _registerFieldBackground;
        public string RegisterFieldBackground
        {
            // "#66FFFFFF" is white with alpha 0x66, which is 102/255 or about 40% opacity.
            get { return _registerFieldBackground ?? ("#66FFFFFF"); }
            set => _registerFieldBackground = value;
        }

        /// <summary>
        /// registerFieldTextColor is the color of the text in the username and password fields on the register page
        /// By default this is the primary app text color.
        /// </summary>
        private string _registerFieldTextColor;
        public string RegisterFieldTextColor
        { 
            get { return _registerFieldTextColor ?? PrimaryApplicationTextColor; }
            set => _registerFieldTextColor = value;
        }

        /// <summary>
        /// registerLinkTextColor is the color of the link text at the bottom of the register page
        /// By default this is the same color as the text field color.
        /// </summary>
        private string _registerLinkTextColor;
        public string RegisterLinkTextColor
        {
            // Chain is RegisterFieldTextColor, then PrimaryApplicationTextColor.
            get { return _registerLinkTextColor ?? RegisterFieldTextColor; }
            set => _registerLinkTextColor = value;
        }

        /// <summary>
        /// accountFieldBackgroundColor, is the color of the background in text fields on the account details page.
        /// By default, this is a tranlucent white.
        /// </summary>
        private string _accountFieldBackgroundColor;
        public string AccountFieldBackgroundColor
        {
            // Same translucent white default as the register fields: alpha 0x66, about 40%
            // opacity.
            get { return _accountFieldBackgroundColor ?? ("#66FFFFFF"); }
            set => _accountFieldBackgroundColor = value;
        }

        /// <summary>
        /// accountFieldTextColor is the color of the text in the username and password fields on the account details page.
        /// By default this is the primary app text color.
        /// </summary>
        private string _accountFieldTextColor;
        public string AccountFieldTextColor
        {
            get { return _accountFieldTextColor ?? PrimaryApplicationTextColor; }
            set => _accountFieldTextColor = value;
        }

        /// <summary>
        /// accountLinkTextColor is the color of the link text at the bottom of the account details page.
        /// By default this color is the same as the text field color. 
        /// </summary>
        private string _accountLinkTextColor;
        public string AccountLinkTextColor
        {
            get { return _accountLinkTextColor ?? AccountFieldTextColor; }
            set => _accountLinkTextColor = value;
        }

        /// <summary>
        /// PrimaryApplicationLinkColor is used in web view to determine the color of links
        /// </summary>
        public string PrimaryApplicationLinkColor { get; set; }

        /// <summary>
        /// hex value for the application's header bar color
        /// </summary>
        private string _applicationHeaderBarColor;
        public string ApplicationHeaderBarColor
        {
            // Alpha 0xBF is 191/255, about 75% opaque white.
            get { return _applicationHeaderBarColor ?? ("#BFFFFFFF"); }
            set => _applicationHeaderBarColor = value;
        }

        /// <summary>
        /// hex value for the Application's group header bar color
        /// </summary>
        private string _applicationGroupHeaderBarColor;
        public string ApplicationGroupHeaderBarColor
        {
            // Falls back to PopupBackgroundColor, so it inherits that getter's throw when
            // PrimaryApplicationColor is null.
            get { return _applicationGroupHeaderBarColor ?? PopupBackgroundColor; }
            set => _applicationGroupHeaderBarColor = value;
        }

        /// <summary>
        /// Color of the menus in the application
        /// </summary>
        public string ApplicationMenuColor { get; set; }

        /// <summary>
        /// Color of the text in the application's menu rows
        /// </summary>
        private string _applicationMenuRowTextColor;
        public string ApplicationMenuRowTextColor
        {
            get { return _applicationMenuRowTextColor ?? PrimaryApplicationTextColor; }
            set => _applicationMenuRowTextColor = value;
        }

        /// <summary>
        /// hex value for the applications buttons
        /// </summary>
        private string _applicationButtonColor;
        public string ApplicationButtonColor
        {
            // Root of most button fallbacks. When this and PrimaryApplicationColor are both unset,
            // every button color derived from it is null.
            get { return _applicationButtonColor ?? PrimaryApplicationColor; }
            set => _applicationButtonColor = value;
        }

        /// <summary>
        /// hex value for the applications buttons when they are pressed
        /// </summary>
        private string _applicationButtonTappedColor;
        public string ApplicationButtonTappedColor
        {
            // No fallback here: returns null when unset, and so do the tapped colors that chain to
            // it.
            get { return _applicationButtonTappedColor; }
            set => _applicationButtonTappedColor = value;
        }

        /// <summary>
        /// hex color for the applications Button border color
        /// </summary>
        private string _applicationButtonBorderColor;
        public string ApplicationButtonBorderColor
        {
            get { return _applicationButtonBorderColor ?? ApplicationButtonColor; }
            set => _applicationButtonBorderColor = value;
        }

        /// <summary>
        /// Hex color for application's button border color when it is tapped
        /// </summary>
        private string _applicationButtonBorderTappedColor;
        public string ApplicationButtonBorderTappedColor
        {
            // No fallback; returns null when unset.
            get { return _applicationButtonBorderTappedColor; }
            set => _applicationButtonBorderTappedColor = value;
        }

        /// <summary>
        /// hex color for the applications Button text color
        /// </summary>
        private string _applicationButtonTextColor;
        public string ApplicationButtonTextColor
        {
            get { return _applicationButtonTextColor ?? PrimaryApplicationTextColor; }
            set => _applicationButtonTextColor = value;
        }

        /// <summary>
        /// Hex color for application's button text color when it is tapped
        /// </summary>
        private string _applicationButtonTextTappedColor;
        public string ApplicationButtonTextTappedColor
        {
            // No fallback; returns null when unset.
            get { return _applicationButtonTextTappedColor; }
            set => _applicationButtonTextTappedColor = value;
        }

        /// <summary>
        /// The hex value of the carouselHeaderTextColor.
        /// </summary>
        private string _carouselHeaderTextColor;
        public string CarouselHeaderTextColor
        {
            get { return _carouselHeaderTextColor ?? PrimaryApplicationTextColor; }
            set => _carouselHeaderTextColor = value;
        }

        /// <summary>
        /// the color separator between menu rows in the application's menu
        /// </summary>
        private string _applicationMenuSeparatorColor;
        public string ApplicationMenuSeparatorColor
        {
            // Transparent by default, which hides menu row separators unless a color is
            // configured.
            get { return _applicationMenuSeparatorColor ?? "#00FFFFFF"; }
            set => _applicationMenuSeparatorColor = value;
        }

        /// <summary>
        /// Hex of the popup window border
        /// </summary>
        public string PopupBorderColor
        {
            // Backing field _popBorderColor is declared further up, ahead of the login popup
            // properties.
            get { return _popBorderColor ?? SecondaryApplicationColor; }
            set => _popBorderColor = value;
        }

        /// <summary>
        /// Hex value of the popup background color
        /// </summary>
        private string _popupBackgroundColor;
        public string PopupBackgroundColor
        {
            // Builds an ARGB string from the primary color with alpha 0xE6 (230/255, about 90%).
            // For example, "#123456" becomes "#E6123456". This assumes a 6-digit RRGGBB primary
            // color: an 8-digit value would yield 10 digits. It throws if PrimaryApplicationColor
            // is null.
            get { return _popupBackgroundColor ?? ("#E6" + PrimaryApplicationColor.Replace("#", "")); }
            set => _popupBackgroundColor = value;
        }

        /// <summary>
        /// Hex value of the popup buttons color
        /// </summary>
        private string _popUpButtonColor;
        public string PopUpButtonColor
        {
            get { return _popUpButtonColor ?? ApplicationButtonColor; }
            set => _popUpButtonColor = value;
        }

        /// <summary>
        /// Hex value of the popup buttons border color
        /// </summary>
        private string _popUpButtonBorderColor;
        public string PopUpButtonBorderColor
        {
            // Chain is PopUpButtonColor, then ApplicationButtonColor, then
            // PrimaryApplicationColor.
            get { return _popUpButtonBorderColor ?? PopUpButtonColor; }
            set => _popUpButtonBorderColor = value;
        }

        /// <summary>
        /// Hex value of the popup text color
        /// </summary>
        private string _popUpTextColor;
        public string PopUpTextColor
        {
            get { return _popUpTextColor ?? "#FFFFFF"; }
            set => _popUpTextColor = value;
        }

        /// <summary>
        /// Hex value of the popup text color displayed at the page
        /// </summary>
        private string _popUpTextDisplayColor;
        public string PopUpTextDisplayColor
        {
            // Falls back to PopUpTextColor, which defaults to white, so this is never null.
            get { return _popUpTextDisplayColor ?? PopUpTextColor; }
            set => _popUpTextDisplayColor = value;
        }

        /// <summary>
        /// Hex value of the popup button text color
        /// </summary>
        private string _popUpButtonTextColor;
        public string PopUpButtonTextColor
        {
            get { return _popUpButtonTextColor ?? PrimaryApplicationTextColor; }
            set => _popUpButtonTextColor = value;
        }

        /// <summary>
        /// hex value of the Biometric Button color.
        /// </summary>
        private string _biometricButtonColor;
        public string BiometricButtonColor
        {
            get { return _biometricButtonColor ?? PrimaryApplicationColor; }
            set => _biometricButtonColor = value;
        }

        /// <summary>
        /// hex color for the menu toggle button
        /// </summary>
        private string _menuButtonColor;
        public string MenuButtonColor
        {
            get { return _menuButtonColor ?? ("#FFFFFF"); }
            set => _menuButtonColor = value;
        }

        /// <summary>
        /// hex value color of the back arrow
        /// </summary>
        private string _backArrowColor;
        public string BackArrowColor
        {
            get { return _backArrowColor ?? ("#FFFFFF"); }
            set => _backArrowColor = value;
        }

        /// <summary>
        /// hex value color of the back arrow
        /// </summary>
        private string _accountBackArrowColor;
        public string AccountBackArrowColor
        {
            // Each screen's back arrow falls back to BackArrowColor, which defaults to white, so
            // none of these return null.
            get { return _accountBackArrowColor ?? BackArrowColor; }
            set => _accountBackArrowColor = value;
        }

        /// <summary>
        /// hex value color of the back arrow
        /// </summary>
        private string _locationsBackArrowColor;
        public string LocationsBackArrowColor
        {
            get { return _locationsBackArrowColor ?? BackArrowColor; }
            set => _locationsBackArrowColor = value;
        }

        /// <summary>
        /// hex value color of the back arrow
        /// </summary>
        private string _registerBackArrowColor;
        public string RegisterBackArrowColor
        {
            get { return _registerBackArrowColor ?? BackArrowColor; }
            set => _registerBackArrowColor = value;
        }

        /// <summary>
        /// hex value color of the back arrow
        /// </summary>
        private string _rewardsBackArrowColor;
        public string RewardsBackArrowColor
        {
            get { return _rewardsBackArrowColor ?? BackArrowColor; }
            set => _rewardsBackArrowColor = value;
        }

        /// <summary>
        /// hex value color of the rewardOptMarkColor. This is the color of the "opt-in"/x and the "opt-out"/check
        /// in the 1st and 3rd sections.
        /// </summary>
        private string _rewardOptMarkColor;
        public string RewardOptMarkColor
        {
            get { return _rewardOptMarkColor ?? SecondaryApplicationColor; }
            set => _rewardOptMarkColor = value;
        }

        /// <summary>
        /// The hex value of the rewardCardInfoButtonColor.
        /// </summary>
        private string _rewardCardInfoButtonColor;
        public string RewardCardInfoButtonColor
        {
            // Chain is ApplicationGroupHeaderBarColor, then PopupBackgroundColor, which derives
            // from PrimaryApplicationColor.
            get { return _rewardCardInfoButtonColor ?? ApplicationGroupHeaderBarColor; }
            set => _rewardCardInfoButtonColor = value;
        }

        /// <summary>
        /// The hex value of the rewardGaugeBorder.
        /// </summary>
        private string _rewardGaugeBorder;
        public string RewardGaugeBorder
        {
            get { return _rewardGaugeBorder ?? PrimaryApplicationColor; }
            set => _rewardGaugeBorder = value;
        }

        /// <summary>
        /// The hex value of the rewardGaugeFill.
        /// </summary>
        private string _rewardGaugeFill;
        public string RewardGaugeFill
        {
            get { return _rewardGaugeFill ?? PrimaryApplicationColor; }
            set => _rewardGaugeFill = value;
        }

        /// <summary>
        /// The hex value of the rewardAccumulationTextColor.
        /// </summary>
        private string _rewardAccumulationTextColor;
        public string RewardAccumulationTextColor
        {
            get { return _rewardAccumulationTextColor ?? ApplicationGroupHeaderBarColor; }
            set => _rewardAccumulationTextColor = value;
        }

        /// <summary>
        /// The hex value of the RewardGaugeAccumulationNameTextColor.
        /// </summary>
        private string _rewardGaugeAccumulationNameTextColor;
        public string RewardGaugeAccumulationNameTextColor
        {
            // Two-step chain: RewardAccumulationNameTextColor, then RewardAccumulationTextColor,
            // then ApplicationGroupHeaderBarColor.
            get { return _rewardGaugeAccumulationNameTextColor ?? RewardAccumulationNameTextColor; }
            set => _rewardGaugeAccumulationNameTextColor = value;
        }

        /// <summary>
        /// The hex value of the rewardAccumulationNameTextColor.
        /// </summary>
        private string _rewardAccumulationNameTextColor;
        public string RewardAccumulationNameTextColor
        {
            get { return _rewardAccumulationNameTextColor ?? RewardAccumulationTextColor; }
            set => _rewardAccumulationNameTextColor = value;
        }

        /// <summary>
        /// The hex value of the rewardsTaglineHeres1TextColor.
        /// </summary>
        private string _rewardsTaglineHeres1TextColor;
        public string RewardsTaglineHeres1TextColor
        {
            get { return _rewardsTaglineHeres1TextColor ?? RewardAccumulationNameTextColor; }
            set => _rewardsTaglineHeres1TextColor = value;
        }

        /// <summary>
        /// The hex value of the rewardsTaglineHeres2TextColor.
        /// </summary>
        private string _rewardsTaglineHeres2TextColor;
        public string RewardsTaglineHeres2TextColor
        {
            get { return _rewardsTaglineHeres2TextColor ?? RewardAccumulationTextColor; }
            set => _rewardsTaglineHeres2TextColor = value;
        }

        /// <summary>
        /// hex value color of the punchOutlineColor.
        /// By default this is the popup border color for the app but can be overwritten. This is the border color
        /// for earn punches in the 2nd section.
        /// </summary>
        private string _punchOutlineColor;
        public string PunchOutlineColor
        {
            // Falls back to PopupBorderColor, then SecondaryApplicationColor.
            get { return _punchOutlineColor ?? PopupBorderColor; }
            set => _punchOutlineColor = value;
        }
    }
}
