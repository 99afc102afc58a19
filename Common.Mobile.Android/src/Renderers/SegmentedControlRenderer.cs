/*
 * Renders a SegmentedControl as a RadioGroup holding one inflated RadioButton per child. The group
 * is not built on attach but on every SizeChanged of the element, which inflates a new group,
 * checks the SelectedSegment button, subscribes to check changes and installs the group as the
 * native control. Checking a button recolors the previous and new selections and writes the index
 * back to SelectedSegment. Changes to SelectedSegment, TintColor, IsEnabled and SelectedTextColor
 * update the existing buttons.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Common.Mobile.Android.Renderers;
using Common.Mobile.Controls.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using RadioButton = Android.Widget.RadioButton;

 [assembly: ExportRenderer (typeof(SegmentedControl), typeof(SegmentedControlRenderer))]
namespace Common.Mobile.Android.Renderers
{
	public partial class SegmentedControlRenderer : ViewRenderer<SegmentedControl, RadioGroup>
	{
		private readonly Context _context;
		private RadioGroup _nativeControl;
		private RadioButton _selectedRadioButton;

		public SegmentedControlRenderer() : base(null) { }
		public SegmentedControlRenderer(Context context) : base(context) { _context = context; }

		protected override void OnElementChanged (ElementChangedEventArgs<SegmentedControl> e)
		{
			base.OnElementChanged (e);

			if(e.OldElement != null)
			{
				if(_nativeControl != null)
				{
					// Unhooks the old element so its events stop reaching this renderer.
					_nativeControl.CheckedChange -= NativeControl_ValueChanged;
				}
				e.OldElement.SizeChanged -= Element_SizeChanged;
			}

			if (e.NewElement != null)
			{
				Element.SizeChanged += Element_SizeChanged;
			}
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged (sender, e);

			// Before the first size change there is no native group; it is built from the current
			// values then.
			if (_nativeControl == null && e.PropertyName != "Renderer") return;

			if (e.PropertyName == "Renderer")
			{
				// A "Renderer" change raises ValueChanged with null arguments, even before the
				// group exists.
				Element.ValueChanged?.Invoke(Element, null);
			}
			else if (e.PropertyName == "SelectedSegment")
			{
				// Needs SelectedSegment to be a valid child index; otherwise GetChildAt returns null
				// and this throws.
				var radioButton = (RadioButton)_nativeControl.GetChildAt (Element.SelectedSegment);
				// Checking the button raises CheckedChange, which writes the same index back to
				// SelectedSegment.
				radioButton.Checked = true;

				Element.ValueChanged?.Invoke(Element, null);

			}
			else if (e.PropertyName == "TintColor")
			{
				// TintColor and IsEnabled both re-run ConfigureRadioButton on every button.
				OnPropertyChanged();
			}
			else if (e.PropertyName == "IsEnabled")
			{
				OnPropertyChanged();
			}
			else if (e.PropertyName == "SelectedTextColor")
			{
				var radioButton = (RadioButton)_nativeControl.GetChildAt (Element.SelectedSegment);
				// Only the currently selected button receives the new color.
				radioButton.SetTextColor (Element.SelectedTextColor.ToAndroid ());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(_nativeControl != null)
			{
				_nativeControl.CheckedChange -= NativeControl_ValueChanged;
				_nativeControl.Dispose();
				// Once this is null, later property changes take the early return.
				_nativeControl = null;
				_selectedRadioButton = null;
			}

			if(Element != null)
			{
				Element.SizeChanged -= Element_SizeChanged;
			}

			try { base.Dispose(disposing); }
			catch (Exception)
			{
			}
		}

		private void Element_SizeChanged(object sender, System.EventArgs e)
		{
			var inflater = LayoutInflater.From(_context);
			// Each size change inflates a new group that replaces the native control.
			_nativeControl = (RadioGroup) inflater.Inflate(Resource.Layout.RadioGroup, null);

			for (var i = 0; i < Element.Children.Count; i++)
			{
				var control = Element.Children[i];

				var radioButton = (RadioButton) inflater.Inflate(Resource.Layout.RadioButton, null);
				// A width of 0 with weight 1 shares the width equally: three segments each take a
				// third.
				radioButton.LayoutParameters = new RadioGroup.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1f);
				radioButton.Text = control.Text;

				// The first and last segments get end backgrounds; a single segment gets only the
				// first one, and middle segments keep the inflated default.
				if (i == 0)
				{
					radioButton.SetBackgroundResource(Resource.Drawable.segmented_control_first_background);
				}
				else if (i == Element.Children.Count - 1)
				{
					radioButton.SetBackgroundResource(Resource.Drawable.segmented_control_last_background);
				}

				ConfigureRadioButton(i, radioButton);

				_nativeControl.AddView(radioButton);

			}
			// Requires SelectedSegment to be a valid child index.
			var selectedButton = (RadioButton)_nativeControl.GetChildAt (Element.SelectedSegment);
			selectedButton.Checked = true;

			// Subscribed after the initial check, so that check does not run the handler.
			_nativeControl.CheckedChange += NativeControl_ValueChanged;

			SetNativeControl(_nativeControl);
		}

		private void OnPropertyChanged()
		{
			for (int i = 0; i < Element.Children.Count; i++)
			{
				var radioButton = (RadioButton)_nativeControl.GetChildAt (i);

				ConfigureRadioButton(i, radioButton);
			}
		}

		void NativeControl_ValueChanged (object sender, RadioGroup.CheckedChangeEventArgs e)
		{
			var group = (RadioGroup)sender;

			// -1 means no button is checked.
			if(group.CheckedRadioButtonId != -1)
			{
				var id = group.CheckedRadioButtonId;
				var radioButton = group.FindViewById(id);
				var radioIndex = group.IndexOfChild(radioButton);
				var btn = (RadioButton)group.GetChildAt(radioIndex);

			    // The previously selected button returns to the tint color, or to gray when the
			    // control is disabled, and the new one gets SelectedTextColor.
			    global::Android.Graphics.Color colorToUse = Element.IsEnabled
			        ? Element.TintColor.ToAndroid()
			        : Xamarin.Forms.Color.Gray.ToAndroid();

                _selectedRadioButton.SetTextColor (colorToUse);
				btn.SetTextColor(Element.SelectedTextColor.ToAndroid());

				_selectedRadioButton = btn;

				// Writes the index back to the element, which raises its SelectedSegment change.
				Element.SelectedSegment = radioIndex;
			}
		}
	}
}
