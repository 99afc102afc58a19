/*
 * Declares the three bindable values a circle-image renderer reads: border colour, border
 * thickness and fill colour, which default to white, 0 and transparent.
 */
using Xamarin.Forms;

namespace Common.Mobile.Controls.Controls
{
    /// <summary>
    /// An image that the platform renderer clips to a circle. BorderThickness is in device
    /// independent units; 0 draws no border.
    /// </summary>
    public class CircleImage : Image
    {
        /// <summary>
        /// Values live in these BindableProperty fields, not in backing fields, so the wrappers
        /// below, bindings, styles and the renderer all read and change the same store.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(CircleImage), Color.White);
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create(nameof(BorderThickness), typeof(int), typeof(CircleImage), 0);
        public static readonly BindableProperty FillColorProperty = BindableProperty.Create(nameof(FillColor), typeof(Color), typeof(CircleImage), Color.Transparent);

        public Color BorderColor
        {
            get => (Color) GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public int BorderThickness
        {
            get => (int) GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        /// <summary>
        /// FillColor starts transparent, so the area behind the image shows through until a colour
        /// is set.
        /// </summary>
        public Color FillColor
        {
            get => (Color) GetValue(FillColorProperty);
            set => SetValue(FillColorProperty, value);
        }
    }
}
