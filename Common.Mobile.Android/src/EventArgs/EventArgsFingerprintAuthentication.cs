namespace Common.Mobile.Android.EventArgs
{
    /// <summary>
    /// The outcome of a fingerprint check.
    /// </summary>
    public class EventArgsFingerprintAuthentication : System.EventArgs
    {
        public bool Success { get; set; }
    }
}
