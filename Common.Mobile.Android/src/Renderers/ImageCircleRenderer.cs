/*
 * Draws a CircleImage as a circle. Child drawing is clipped to a circle whose radius is half the
 * smaller side minus half the border width, and FillColor is painted behind the image before the
 * border is stroked in BorderColor. Changes to the border or fill properties trigger a redraw. On
 * Android versions before Lollipop the view uses a software layer.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Common.Mobile.Android.Renderers;
using Common.Mobile.Controls.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CircleImage), typeof(ImageCircleRenderer))]
namespace Common.Mobile.Android.Renderers
{
    [Preserve(AllMembers = true)]
    public class ImageCircleRenderer : ImageRenderer
    {
        private readonly Context _context;

        public ImageCircleRenderer() : base(null) { }

        public ImageCircleRenderer(Context context) : base(context) {
            _context = context;
        }

        public static void Init() { }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);
            // Returns early when the element is being replaced, so the layer type is set only when
            // this renderer is first attached.
            if (e.OldElement != null)
                return;

            // Required for older versions of Android which can crash when using clipping
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
                SetLayerType(global::Android.Views.LayerType.Software, null);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == CircleImage.BorderColorProperty.PropertyName ||
                e.PropertyName == CircleImage.BorderThicknessProperty.PropertyName ||
                e.PropertyName == CircleImage.FillColorProperty.PropertyName)
            {
                // Forces a redraw so DrawChild uses the new border or fill values.
                Invalidate();
            }
        }

        protected override bool DrawChild(Canvas canvas, global::Android.Views.View child, long drawingTime)
        {
            try
            {
                // A 100×80 view gives a radius of 40.
                float radius = Math.Min(Width, Height) / 2f;

                float borderPixel = ((CircleImage)Element).BorderThickness;
                float borderWidth = 0;

                if (borderPixel > 0)
                {
                    var displayMetrics = _context.Resources.DisplayMetrics;
                    float logicalDensity = displayMetrics.Density;
                    // Converts the thickness to pixels: a thickness of 2 at density 3 gives
                    // ceil(6.5) = 7.
                    borderWidth = (float)Math.Ceiling(borderPixel * logicalDensity + .5f);
                }

                // Keeps the centered stroke inside the view: with a radius of 40 and a border of 7
                // the radius becomes 36.5.
                radius -= borderWidth / 2f;

                var path = new Path();
                path.AddCircle(Width / 2f, Height / 2f, radius, Path.Direction.Ccw);

                // Save and Restore limit the clip to the fill and the child, so the border drawn
                // afterwards is not clipped.
                canvas.Save();
                canvas.ClipPath(path);
                var paint = new Paint { AntiAlias = true };
                paint.SetStyle(Paint.Style.Fill);
                paint.Color = ((CircleImage)Element).FillColor.ToAndroid();
                // The fill goes down before the child, so it shows through any transparent parts
                // of the image.
                canvas.DrawPath(path, paint);
                paint.Dispose();
                var result = base.DrawChild(canvas, child, drawingTime);
                path.Dispose();
                canvas.Restore();

                // A new path is built because the first one was disposed.
                path = new Path();
                path.AddCircle(Width / 2f, Height / 2f, radius, Path.Direction.Ccw);

                if (borderWidth > 0)
                {
                    paint = new Paint { AntiAlias = true, StrokeWidth = borderWidth };
                    paint.SetStyle(Paint.Style.Stroke);
                    paint.Color = ((CircleImage)Element).BorderColor.ToAndroid();
                    canvas.DrawPath(path, paint);
                    paint.Dispose();
                }
                path.Dispose();
                return result;
            }
            catch (Exception)
            {
            }
            // Reached only after an exception, and draws the child without clipping.
            return base.DrawChild(canvas, child, drawingTime);
        }
    }
}
