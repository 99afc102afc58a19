/*
 * Holds the font families and integer font sizes for the mobile UI. The constructor sets fixed
 * sizes, then base sizes for iOS or Android from Xamarin.Forms Device.RuntimePlatform, then
 * derives the remaining sizes from those bases, so the derived sizes follow the platform. Named
 * fonts live in a private dictionary that AddFont fills and ResolveFont and the HeaderFont,
 * BodyFont and MenuFont properties read. A missing entry yields a ModelFont built from two empty
 * strings, except MenuFont, which falls back to BodyFont.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Common.Mobile.Models.Application
{
    public class ModelApplicationFonts
    {
        /// <summary>
        /// Keyed by control name, such as "HeaderFont" or "BodyFont"; AddFont keeps one font per
        /// key, and the last one added wins.
        /// </summary>
        private readonly Dictionary<string, ModelFont> _fontToUse;
        public ModelFont HeaderFont
        {
            get {
                if (!_fontToUse.ContainsKey("HeaderFont"))
                {
                    // A missing key builds a new empty ModelFont on every read, so callers never
                    // get null here.
                    return new ModelFont("", "");
                }
                return _fontToUse["HeaderFont"]; 
            }
        }
        public ModelFont BodyFont
        {
            get
            {
                if (!_fontToUse.ContainsKey("BodyFont"))
                {
                    return new ModelFont("","");
                }
                return _fontToUse["BodyFont"];
            }
        }
        public ModelFont MenuFont
        {
            get
            {
                if (!_fontToUse.ContainsKey("MenuFont"))
                {
                    // If neither "MenuFont" nor "BodyFont" was added, this returns the empty
                    // ModelFont that BodyFont builds.
                    return BodyFont;
                }
                return _fontToUse["MenuFont"];
            }
        }

        public int HeaderFontSize { get; set; }
        public int BodyFontSize { get; set; }

        public int LoginTagLineFontSize { get; set; }
        public int LoginStartOrderFontSize { get; set; }
        public int LoginTextButtonFontSize { get; set; }
        public int LoginButtonFontSize { get; set; }
        public int LoginLinkButtonTextSize { get; set; }

        public int EmptyListMessageFontSize { get; set; }
        public int ButtonFontSize { get; set; }

        public int CarouselHeaderFontSize { get; set; }
        public int MenuFontSize { get; set; }
        public int PageHeaderFontSize { get; set; }
        public int PopupButtonFontSize { get; set; }
        public int RewardsPointsFontSize { get; set; }
        public int RewardsTitleFontSize { get; set; }
        public int RewardsDescriptionFontSize { get; set; }
        public int RewardsLoyaltyNumberFontSize { get; set; }
        public int RewardsTaglineHeader1FontSize { get; set; }
        public int RewardsTaglineHeader2FontSize { get; set; }
        public int RewardsAsteriskTextFontSize { get; set; }
        public int RewardPopupTitleFontSize { get; set; }
        public int RewardGaugeTextFontSize { get; set; }
        public int RewardGaugeTextLoyaltyNameFontSize { get; set; }
        public int RewardAvailableRewardsFontSize { get; set; }
        public int RewardPopupDescriptionFontSize { get; set; }

        public int LocationItemHeaderFontSize { get; set; }
        public int LocationItemBodyFontSize { get; set; }
        public int LocationItemActionFontSize { get; set; }
        public int LocationDistanceFontSize { get; set; }
        public int OrderItemHeaderFontSize { get; set; }
        public int OrderItemStringSize { get; set; }
        public int OrderItemTotalDate { get; set; }
        public int OrderItemDetailHeaderFontSize { get; set; }
        public int OrderItemFontSize { get; set; }
        public int OrderSubItemFontSize { get; set; }
        public int PaymentMethodItemFontSize { get; set; }
        /// <summary>
        /// The constructor never sets this, so it holds the enum's default value until a caller
        /// assigns it.
        /// </summary>
        public FontAttributes MenuFontAttributes { get; set; }

        public ModelApplicationFonts()
        {
            _fontToUse = new Dictionary<string, ModelFont>();

            ButtonFontSize = 18;
            // Copies the value 18 once; a later change to ButtonFontSize does not update
            // LoginButtonFontSize.
            LoginButtonFontSize = ButtonFontSize;
            MenuFontSize = 18;
            PageHeaderFontSize = 16;
            PopupButtonFontSize = 16;
            LoginLinkButtonTextSize = 14;
            RewardGaugeTextFontSize = 60;
            // On any platform other than iOS and Android, nothing in this switch runs, so
            // HeaderFontSize, BodyFontSize and the other sizes set here stay 0, and the sizes
            // derived below start from 0.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    CarouselHeaderFontSize = 12;
                    HeaderFontSize = 16;
                    BodyFontSize = 14;
                    EmptyListMessageFontSize = 18;
                    RewardsPointsFontSize = 60;
                    RewardsTitleFontSize = 12;
                    RewardsDescriptionFontSize = 8;
                    RewardGaugeTextLoyaltyNameFontSize = RewardGaugeTextFontSize;
                    break;
                case Device.Android:
                    CarouselHeaderFontSize = 16;
                    HeaderFontSize = 18;
                    BodyFontSize = 16;
                    EmptyListMessageFontSize = 20;
                    // Android gets 60 + 2 = 62 here, copied into the loyalty name size on the next
                    // line, while iOS copies the plain 60.
                    RewardGaugeTextFontSize += 2;
                    RewardGaugeTextLoyaltyNameFontSize = RewardGaugeTextFontSize;
                    RewardsPointsFontSize = 64;
                    RewardsTitleFontSize = 14;
                    RewardsDescriptionFontSize = 10;
                    break;
            }

            // These lines run after the switch so that they read the platform bases. For iOS
            // (BodyFontSize 14), LoginTagLineFontSize is 18 and the location sizes step down 14,
            // 12, 10, 8; OrderItemHeaderFontSize is 10, OrderItemTotalDate 6, OrderItemStringSize
            // 4 and OrderSubItemFontSize 6.
            LoginTagLineFontSize = BodyFontSize + 4;
            LoginStartOrderFontSize = HeaderFontSize + 8;
            LoginTextButtonFontSize = ButtonFontSize + 2;
            LocationItemHeaderFontSize = BodyFontSize;
            LocationItemBodyFontSize = LocationItemHeaderFontSize - 2;
            LocationItemActionFontSize = LocationItemBodyFontSize - 2;
            LocationDistanceFontSize = LocationItemActionFontSize - 2;
            OrderItemHeaderFontSize = BodyFontSize -4;
            OrderItemDetailHeaderFontSize= OrderItemHeaderFontSize + 2;
            OrderItemTotalDate = OrderItemHeaderFontSize - 4; 
            OrderItemStringSize = OrderItemHeaderFontSize - 6;
            OrderItemFontSize = OrderItemHeaderFontSize;
            OrderSubItemFontSize = OrderItemFontSize - 4;
            PaymentMethodItemFontSize = BodyFontSize;
            RewardsLoyaltyNumberFontSize = BodyFontSize - 2;
            RewardAvailableRewardsFontSize = BodyFontSize + 3;
            RewardsTaglineHeader1FontSize = BodyFontSize + 6;
            RewardsTaglineHeader2FontSize = BodyFontSize + 6;
            RewardsAsteriskTextFontSize = BodyFontSize - 6;
            RewardPopupTitleFontSize = HeaderFontSize;
            RewardPopupDescriptionFontSize = BodyFontSize;
            RewardGaugeTextFontSize = RewardGaugeTextFontSize;
        }

        /// <summary>
        /// Removing first lets a name be replaced, since Dictionary.Add throws ArgumentException on
        /// a duplicate key; a null controlName makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public void AddFont(string controlName, ModelFont font)
        {
            if (_fontToUse.ContainsKey(controlName))
            {
                _fontToUse.Remove(controlName);
            }

            _fontToUse.Add(controlName, font);
        }
        /// <summary>
        /// Works for any control name, but an unknown name falls straight to an empty ModelFont,
        /// with no BodyFont fallback as MenuFont has.
        /// </summary>
        public ModelFont ResolveFont(string controlName)
        {
            if (_fontToUse.ContainsKey(controlName))
            {
                return _fontToUse[controlName];
            }
            return new ModelFont("","");
        }
    }


}
