using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    /// <summary>
    /// Adds placeholder text, which the platform renderer shows in the date field.
    /// </summary>
    public class ExtendedDatePicker : DatePicker
    {
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(ExtendedDatePicker), default(string));

        public string Placeholder
        {
            get => (string) GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }
    }
}
