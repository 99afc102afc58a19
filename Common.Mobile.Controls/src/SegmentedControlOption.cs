using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    /// <summary>
    /// One option of a SegmentedControl; Text is shown on its segment.
    /// </summary>
    public class SegmentedControlOption : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SegmentedControlOption), string.Empty);

        public string Text
        {
            get => (string) GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
