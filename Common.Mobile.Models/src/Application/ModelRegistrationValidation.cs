/*
 * Switches for which registration checks run. The loyalty, address and zip checks default on, and
 * the phone check defaults off.
 */
namespace Common.Mobile.Models.Application
{
    public class ModelRegistrationValidation
    {
        public bool ValidateLoyalty { get; set; } = true;
        public bool ValidateAddress { get; set; } = true;
        public bool ValidateZip { get; set; } = true;
        public bool ValidatePhoneNumber { get; set; }
    }
}
