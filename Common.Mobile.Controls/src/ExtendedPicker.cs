using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    /// <summary>
    /// Adds placeholder text, which the platform renderer shows while nothing is selected.
    /// </summary>
    public class ExtendedPicker : Picker
    {
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ExtendedPicker), default(string));

        public string Placeholder
        {
            get => (string) GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }
    }
}
