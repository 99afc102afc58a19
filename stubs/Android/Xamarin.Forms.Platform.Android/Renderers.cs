// Stand-in for Xamarin.Forms.Platform.Android's renderers of labels, pickers, date pickers, lists
// and images: each makes its native view and keeps the element's text, colours and selection in it.
using System.ComponentModel;
using System.Linq;
using Android.Content;
using EditText = Android.Widget.EditText;
using ImageView = Android.Widget.ImageView;
using TextView = Android.Widget.TextView;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Label), typeof(LabelRenderer))]
[assembly: ExportRenderer(typeof(Picker), typeof(PickerRenderer))]
[assembly: ExportRenderer(typeof(DatePicker), typeof(DatePickerRenderer))]
[assembly: ExportRenderer(typeof(ListView), typeof(ListViewRenderer))]
[assembly: ExportRenderer(typeof(Image), typeof(ImageRenderer))]

namespace Xamarin.Forms.Platform.Android
{
    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        public LabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(new TextView(Context));
            Update();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            Update();
        }

        private void Update()
        {
            Control.Text = Element.Text ?? "";
            Control.TextSize = (float) Element.FontSize;
            // A TextColor set back to default keeps the last colour here; the Android renderer
            // restores the view's default text colour.
            if (!Element.TextColor.IsDefault)
                Control.SetTextColor(Element.TextColor.ToAndroid());
        }
    }

    public class PickerRenderer : ViewRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(new EditText(Context));
            UpdatePicker();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only SelectedIndex changes refresh the text; the Android renderer also follows the
            // title, colours and the list of items.
            if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName)
                UpdatePicker();
        }

        private void UpdatePicker() =>
            Control.Text = Element.SelectedIndex >= 0 && Element.SelectedIndex < Element.Items.Count ? Element.Items[Element.SelectedIndex] : "";
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        public DatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(new EditText(Context));
            UpdateDate();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only Date changes refresh the text; the Android renderer also follows Format and the
            // colours.
            if (e.PropertyName == DatePicker.DateProperty.PropertyName)
                UpdateDate();
        }

        private void UpdateDate() => Control.Text = Element.Date.ToString(Element.Format);
    }

    /// <summary>Makes a row for each item: a cell's view through its renderer, or a text cell's text.</summary>
    public class ListViewRenderer : ViewRenderer<ListView, global::Android.Widget.ListView>
    {
        public ListViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ListView> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(new global::Android.Widget.ListView(Context));
            UpdateRows();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Rows are rebuilt only when ItemsSource is replaced, not when the collection changes;
            // Android fills rows through an adapter that follows both.
            if (e.PropertyName == ItemsView<Cell>.ItemsSourceProperty.PropertyName)
                UpdateRows();
        }

        private void UpdateRows()
        {
            Control.RemoveAllViews();
            foreach (var cell in Element.TemplatedItems.ToList())
            {
                // Cells that are neither view nor text cells make no row, and an ImageCell shows
                // only its text; Android renders each kind of cell.
                if (cell is ViewCell viewCell)
                    Control.AddView(Platform.CreateRendererWithContext(viewCell.View, Context).View);
                else if (cell is TextCell textCell)
                    Control.AddView(new TextView(Context) { Text = textCell.Text ?? "" });
            }
        }
    }

    public class ImageRenderer : ViewRenderer<Image, ImageView>
    {
        public ImageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
                SetNativeControl(new ImageView(Context));
            // Only a FileImageSource is shown, and a later change of Source is not followed; the
            // Android renderer also loads other sources and updates on change.
            Control.ImageFile = (Element.Source as FileImageSource)?.File;
        }
    }
}
