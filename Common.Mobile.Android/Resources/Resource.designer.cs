// The ids of the resources in Resources/, numbered as Android's resource compiler numbers them.
namespace Common.Mobile.Android
{
    public partial class Resource
    {
        public partial class Drawable
        {
            public const int segmented_control_first_background = 0x7f020000;
            public const int segmented_control_last_background = 0x7f020001;
        }

        public partial class Layout
        {
            public const int RadioButton = 0x7f030000;
            public const int RadioGroup = 0x7f030001;
        }
    }
}
