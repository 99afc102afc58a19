/*
 * A settable holder for one brand's values, bound as the constant IApplicationInformation
 * instance; pages and services read it through the container.
 */
using Common.Mobile.Meso.Interfaces.GeneralAbstractions;
using Common.Mobile.Models;
using Common.Mobile.Models.Application;

namespace Meso.Core.Implementations.Application
{
    /// <summary>
    /// One app's brand: its name, loyalty card, push keys, styling and feature switches.
    /// </summary>
    public class ApplicationInformation : IApplicationInformation
    {
        public string ApplicationName { get; set; }
        /// <summary>
        /// AchDisplayName and the loyalty and rewards members are not part of
        /// IApplicationInformation, so code that holds only the interface cannot read them.
        /// </summary>
        public string AchDisplayName { get; set; }
        public string LoyaltyCardName { get; set; }
        public int LoyaltyCardCheckDigitLocation { get; set; }
        public string LoyaltyCardVirtualIdentifier { get; set; }
        public string AndroidAppId { get; set; }
        public string AndroidApiKey { get; set; }
        public string AndroidSenderId { get; set; }
        public RewardsDisplayType RewardsDisplayType { get; set; }
        /// <summary>
        /// The three models start as new instances, so code that reads through them, such as
        /// PageLogin's styling, meets no null at this level.
        /// </summary>
        public ModelApplicationStyling ApplicationStyling { get; set; } = new ModelApplicationStyling();
        public ModelApplicationNeeds ApplicationNeeds { get; set; } = new ModelApplicationNeeds();
        public ModelRegistrationValidation RegistrationValidation { get; set; } = new ModelRegistrationValidation();
    }
}
