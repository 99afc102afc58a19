/*
 * Registers an Android renderer for ExtendedListView that adds nothing to the base list renderer
 * beyond its two constructors.
 */
using Android.Content;
using Common.Mobile.Android.Renderers;
using Common.Mobile.Controls.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ExtendedListView), typeof(ExtendedListViewRenderer))]
namespace Common.Mobile.Android.Renderers
{
    public class ExtendedListViewRenderer: ListViewRenderer
    {
        /// <summary>
        /// Passes a null context to the base constructor.
        /// </summary>
        public ExtendedListViewRenderer() : base(null) { }
        public ExtendedListViewRenderer(Context context) : base(context) { }
    }
}
