/*
 * Registers an Android renderer for ExtendedLabel that adds an underline to the native text view
 * when the element's Underlined flag is set.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Common.Mobile.Android.Renderers;
using Common.Mobile.Controls.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ExtendedLabel), typeof(ExtendedLabelRenderer))]
namespace Common.Mobile.Android.Renderers
{
    public class ExtendedLabelRenderer : LabelRenderer
    {
        private Context _context;
	    public ExtendedLabelRenderer() : base(null) { }
	    public ExtendedLabelRenderer(Context context) : base(context) { _context = context;  }

		protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged(e);
			
			// The cast requires Element to be an ExtendedLabel.
			UpdateUi((ExtendedLabel)Element, Control);
		}

		private static void UpdateUi(ExtendedLabel view, TextView control)
		{
			// The underline is only ever added here, never cleared, and the OR keeps any paint
			// flags already set.
			if (view.Underlined == false) return;
			control.PaintFlags = control.PaintFlags | PaintFlags.UnderlineText;
		}
	}
}
