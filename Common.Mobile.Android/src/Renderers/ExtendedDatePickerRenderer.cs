/*
 * Registers an Android renderer for ExtendedDatePicker that replaces the native field's text with
 * the element's Placeholder whenever a new element is attached.
 */
using Android.Content;
using Common.Mobile.Android.Renderers;
using Common.Mobile.Controls.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ExtendedDatePicker), typeof(ExtendedDatePickerRenderer))]
namespace Common.Mobile.Android.Renderers
{
    public class ExtendedDatePickerRenderer : DatePickerRenderer
    {
        /// <summary>
        /// Passes a null context to the base constructor.
        /// </summary>
        public ExtendedDatePickerRenderer() : base(null) { }
        public ExtendedDatePickerRenderer(Context context) : base(context) { }
        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                ExtendedDatePicker view = Element as ExtendedDatePicker;

                if (view != null)
                {
                    // Runs after the base setup, so it overwrites the date text the base wrote;
                    // this happens only on element change.
                    Control.Text = view.Placeholder;
                }
            }
        }
    }
}
