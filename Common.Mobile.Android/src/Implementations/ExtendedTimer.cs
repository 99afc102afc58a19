using Common.Mobile.Interface.DeviceAbstractions;

namespace Common.Mobile.Android.Implementations
{
    /// <summary>
    /// A timer on Android. No member is called yet.
    /// </summary>
    public class ExtendedTimer : IExtendedTimer
    {
    }
}
