namespace Common.Mobile.Meso.Interfaces.GeneralAbstractions
{
    /// <summary>
    /// Loyalty card helpers. No member is called yet.
    /// </summary>
    public interface ILoyaltyHelper
    {
    }
}
