// Stand-in for Xamarin.Forms.Platform.Android's renderer bases: a renderer is a view group that
// follows its element's size (in pixels at the screen density) and background, renders the
// element's child elements, and calls OnElementChanged and OnElementPropertyChanged as Android's
// platform does.
using System.ComponentModel;
using System.Linq;
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    public class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public global::Android.Views.View View => this;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement) element);

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= ElementPropertyChanged;
                oldElement.ChildAdded -= ElementChildrenChanged;
                oldElement.ChildRemoved -= ElementChildrenChanged;
            }
            Element = element;
            element.PropertyChanged += ElementPropertyChanged;
            element.ChildAdded += ElementChildrenChanged;
            element.ChildRemoved += ElementChildrenChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
            UpdateBackground();
            UpdateSize();
            PackChildren();
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void ElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.WidthProperty.PropertyName || e.PropertyName == VisualElement.HeightProperty.PropertyName)
                UpdateSize();
            else if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
                UpdateBackground();
            OnElementPropertyChanged(sender, e);
        }

        private void ElementChildrenChanged(object sender, ElementEventArgs e) => PackChildren();

        private void UpdateSize()
        {
            var density = Context.Resources.DisplayMetrics.Density;
            // Every view is laid out at the top left of its parent, and changes of X or Y are not
            // followed; Android places it at the element's X and Y.
            Layout(0, 0, (int) (System.Math.Max(0, Element.Width) * density), (int) (System.Math.Max(0, Element.Height) * density));
            for (var i = 0; i < ChildCount; i++)
                if (!(GetChildAt(i) is IVisualElementRenderer))
                    GetChildAt(i).Layout(0, 0, Width, Height);
        }

        private void UpdateBackground()
        {
            // A background set back to default keeps the last colour here; Android restores the
            // default background.
            if (!Element.BackgroundColor.IsDefault)
                SetBackgroundColor(Element.BackgroundColor.ToAndroid());
        }

        /// <summary>Each visual child element gets its own renderer, whose view joins this group.</summary>
        private void PackChildren()
        {
            for (var i = ChildCount - 1; i >= 0; i--)
                if (GetChildAt(i) is IVisualElementRenderer) RemoveViewAt(i);
            foreach (var child in ((IElementController) Element).LogicalChildren.OfType<VisualElement>())
                AddView((Platform.GetRenderer(child) ?? Platform.CreateRendererWithContext(child, Context)).View);
        }
    }

    /// <summary>Renders an element that has no renderer of its own, such as a page or a layout.</summary>
    public class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(Context context) : base(context)
        {
        }
    }

    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : global::Android.Views.View
    {
        public ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => default(TNativeView);

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveViewAt(IndexOfChild(Control));
            Control = control;
            control.Layout(0, 0, Width, Height);
            AddView(control);
        }
    }
}
