using Common.Mobile.Meso.Interfaces.GeneralAbstractions;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// Facebook on Android. No member is called yet.
    /// </summary>
    public class FacebookService : IFacebookService
    {
    }
}
