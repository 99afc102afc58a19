/*
 * Groups an app's colours and fonts. The constructor creates both, so neither is null on a new
 * instance.
 */
namespace Common.Mobile.Models.Application
{
    public class ModelApplicationStyling
    {
        public ModelApplicationColors Colors { get; set; }

        public ModelApplicationFonts Fonts { get; set; }

        public ModelApplicationStyling()
        {
            Colors = new ModelApplicationColors();
            Fonts = new ModelApplicationFonts();
        }
    }
}
