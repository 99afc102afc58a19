using Xamarin.Forms.Platform.Android;
using RadioButton = Android.Widget.RadioButton;

namespace Common.Mobile.Android.Renderers
{
	public partial class SegmentedControlRenderer
	{
		/// <summary>
		/// The selected segment takes SelectedTextColor and is kept as the previous selection; the
		/// others take the tint colour, or gray when the control is disabled.
		/// </summary>
		private void ConfigureRadioButton(int i, RadioButton radioButton)
		{
			if (i == Element.SelectedSegment)
			{
				radioButton.SetTextColor(Element.SelectedTextColor.ToAndroid());
				_selectedRadioButton = radioButton;
			}
			else
			{
				radioButton.SetTextColor(Element.IsEnabled
					? Element.TintColor.ToAndroid()
					: Xamarin.Forms.Color.Gray.ToAndroid());
			}

			radioButton.Enabled = Element.IsEnabled;
		}
	}
}
