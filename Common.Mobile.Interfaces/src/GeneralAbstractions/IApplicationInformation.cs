using Common.Mobile.Models.Application;

namespace Common.Mobile.Meso.Interfaces.GeneralAbstractions
{
    /// <summary>
    /// The brand's name, push keys, styling and feature switches.
    /// </summary>
    public interface IApplicationInformation
    {
        string ApplicationName { get; }
        string AndroidAppId { get; }
        string AndroidApiKey { get; }
        string AndroidSenderId { get; }
        ModelApplicationStyling ApplicationStyling { get; }
        ModelApplicationNeeds ApplicationNeeds { get; }
    }
}
