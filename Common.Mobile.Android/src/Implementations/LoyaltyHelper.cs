using Common.Mobile.Meso.Interfaces.GeneralAbstractions;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// Loyalty card helpers on Android. No member is called yet.
    /// </summary>
    public class LoyaltyHelper : ILoyaltyHelper
    {
    }
}
