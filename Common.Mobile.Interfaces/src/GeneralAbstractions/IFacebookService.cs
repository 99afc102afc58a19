namespace Common.Mobile.Meso.Interfaces.GeneralAbstractions
{
    /// <summary>
    /// Sign-in and sharing through Facebook. No member is called yet.
    /// </summary>
    public interface IFacebookService
    {
    }
}
