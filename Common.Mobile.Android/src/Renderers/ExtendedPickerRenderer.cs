/*
 * Registers an Android renderer for ExtendedPicker that shows the element's Placeholder in the
 * native field when a new element with no selection is attached.
 */
using Android.Content;
using Common.Mobile.Controls.Controls;
using Common.Mobile.Android.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ExtendedPicker), typeof(ExtendedPickerRenderer))]
namespace Common.Mobile.Android.Renderers
{
    public class ExtendedPickerRenderer : PickerRenderer
    {
        public ExtendedPickerRenderer() : base(null) { }
        public ExtendedPickerRenderer(Context context) : base(context) { }
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                ExtendedPicker view = Element as ExtendedPicker;

                // The placeholder is shown only while nothing is selected, so an existing
                // selection keeps the text the base renderer set.
                if (view != null && view.SelectedItem == null)
                {
                    Control.Text = view.Placeholder;
                }
            }
        }
    }
}
