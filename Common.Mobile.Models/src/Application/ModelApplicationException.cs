namespace Common.Mobile.Models.Application
{
    /// <summary>
    /// A service model of a application runtime exception
    /// </summary>
    public class ModelApplicationException
    {
        /// <summary>
        /// Fields of one crash report: the merchant, the operating system type and version, the
        /// application, and the exception's message and stack trace. All are plain strings.
        /// </summary>
        public string MerchantId { get; set; }
        public string OsVersion { get; set; }
        public string OsType { get; set; }
        public string Application { get; set; }
        public string ExceptionMessage { get; set; }
        public string StackTrace { get; set; }
    }
}
