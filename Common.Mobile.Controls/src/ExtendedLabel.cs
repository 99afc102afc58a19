/*
 * A Label with a bindable Underlined flag that is false by default. Nothing in this code reads the
 * flag or draws an underline.
 */
using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    public class ExtendedLabel : Label
    {
        public static readonly BindableProperty UnderlinedProperty = BindableProperty.Create("Underlined", typeof(bool), typeof(ExtendedLabel), false);

        public bool Underlined
        {
            get => (bool) GetValue(UnderlinedProperty);
            set => SetValue(UnderlinedProperty, value);
        }
    }
}
