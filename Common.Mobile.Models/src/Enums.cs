/*
 * Enumerations shared across the mobile models. Where members have explicit values, the numbers
 * are fixed and reordering the members changes nothing. Where they do not, values count up from
 * zero in declaration order, so inserting or reordering a member shifts every later number.
 */
namespace Common.Mobile.Models
{
    public enum DeviceTheme
    {
        Light,
        Dark
    }

    /// <summary>
    /// default(OrderType) is 0, which no member names, and the values jump from 6 to 10 and then to
    /// 20.
    /// </summary>
    public enum OrderType
    {
        DineIn = 1, // In Store Dining	
        CarryOut = 2, // Generic carry out	
        Curbside = 3, // Car is in parking lot	
        Delivery = 4,// Third party delivery company. Example : UberEats	
        DailyDelivery = 5,//Restaurant Delivery	
        GroupOrder  = 6,// Sort of like a mobile cart for a group of people	
        Catering = 10,
        Event = 20
    }

    public enum OrderStatus
    {
        Draft = 0,
        New = 1,
        Confirmed = 2,
        Complete = 3,
        Cancelled = 10
    }

    public enum OrderFulfillmentType
    {
        CustomerPickup = 1,
        MerchantDelivery = 2,
        CourierDelivery = 3
    }	

    public enum OfferType
    {
        /// <summary>
        /// All is declared first but equals 7, so default(OfferType) is None, the member valued 0.
        /// </summary>
        All = 7,
        None = 0,
        StandardPoints = 1,
        TimedPoints = 2,
        Punches = 3,
        AutomaticSelect = 4,
        Navigation = 5,
        ImageOnly = 6
    }

    public enum CardType
    {
        Undefined = 0,
        Visa = 1,
        Master = 2,
        Disc = 3,
        Amex = 4
    }

    public enum LoyaltyAchStatus
    {
        None = 0,
        Pending = 1,
        Enrolled = 2,
        Activated = 3,
        Suspended = 4
    }

    public enum RestrictionTypes
    {
        None = 0, 
        Age = 1, 
        Geography = 2, 
        Location = 3,
        Os = 4
    }

    public enum PageOpenType
    {
        Modal,
        Page,
        PopUp
    }

    public enum WebPageEnum
    {
        ContactUs = 0,
        Faq = 1,
        HowItWorks = 2,
        PunchCards = 3,
        OffersRewards = 4,
        OnlineOrdering = 5,
        RegisterAch = 6,
        RepeatOrder = 7,
        TermsAndConditions = 8
    }

    /// <summary>
    /// Converted by member name in ModelApplicationWebViewAction, so renaming a member changes the
    /// JSON text it matches.
    /// </summary>
    public enum WebViewAction
    {
        AuthenticateUser,
        CardDeleted,
        CancelOrder,
        CardScan,
        OpenLink,
        SetAuthToken,
        SignUp
    }

    /// <summary>
    /// Starts at 1, so default(DeviceOsType) is 0, which no member names.
    /// </summary>
    public enum DeviceOsType
    {
        iOS = 1,
        Android = 2,
        WinPhone = 3
    }

    public enum NavigationControl
    {
        StartOrderPastOrdersAccountLocations = 0,
        PastOrderRewardsLocations = 1,
        LocationsRewardsLoyaltyCard = 2,
        MyAccountRewardsPastOrders = 3,
        /// <summary>
        /// Shell takes the value 4, one more than the member before it.
        /// </summary>
        Shell
    }

    public enum LoadingAnimation
    {
        DoubleCircle,
        HorizontalPulsingBox,
        MovieTimer,
        SlicedCircle
    }

    /// <summary>
    /// The default for a new settings object is BriroRioApi, which is set explicitly in
    /// ModelApplicationNeeds.
    /// </summary>
    public enum LoginType
    {
        BriroRioApi,
        Sso
    }

    public enum LoyaltyNumberType
    {
        AccountNumber,
        PhoneNumber
    }

    public enum CodeGenerationType
    {
        /// <summary>
        /// Values are implicit, so Code128 is 0 and QrCode is 3.
        /// </summary>
        Code128,
        Code128A,
        Code128B,
        QrCode,
        UpcA
    }

    public enum RewardsDisplayType
    {
        SingleCard,
        MultipleCard,
        ListView,
        ImageOnly
    }
}
