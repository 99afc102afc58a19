// Stand-in for Mono.Android's Android.Views: views and view groups that keep their size, colours
// and children, and a layout inflater that builds views from the app's layout files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public enum LayerType
    {
        None,
        Software,
        Hardware
    }

    public class View : Java.Lang.Object
    {
        private static int _lastId;

        public View(Context context) => Context = context;

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool Enabled { get; set; } = true;
        public ViewGroup Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public LayerType LayerType { get; private set; }
        public Color? BackgroundColor { get; private set; }
        public int BackgroundResource { get; private set; }

        /// <summary>How often the view was invalidated; each invalidation asks for a redraw.</summary>
        public int InvalidateCount { get; private set; }

        public static int GenerateViewId() => Interlocked.Increment(ref _lastId);

        /// <summary>
        /// Only keeps the width and height; the position is dropped and no layout or size-change
        /// callbacks run, unlike Android.
        /// </summary>
        public void Layout(int left, int top, int right, int bottom)
        {
            Width = right - left;
            Height = bottom - top;
        }

        public void SetBackgroundColor(Color color) => BackgroundColor = color;

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;

        public void SetLayerType(LayerType layerType, Paint paint) => LayerType = layerType;

        /// <summary>
        /// Only counts; nothing is redrawn, unlike Android, which schedules a draw.
        /// </summary>
        public void Invalidate() => InvalidateCount++;

        public void Draw(Canvas canvas) => DispatchDraw(canvas);

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        public virtual View FindViewById(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => _children.Count;

        /// <summary>
        /// A child that already has a parent is added anyway, unlike Android, which throws
        /// IllegalStateException.
        /// </summary>
        public virtual void AddView(View child)
        {
            child.Parent = this;
            _children.Add(child);
        }

        /// <summary>
        /// Removed children keep their Parent here, unlike Android, which clears it.
        /// </summary>
        public void RemoveAllViews() => _children.Clear();

        public void RemoveViewAt(int index) => _children.RemoveAt(index);

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public int IndexOfChild(View child) => _children.IndexOf(child);

        public override View FindViewById(int id) =>
            base.FindViewById(id) ?? _children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (var child in _children.ToList())
                DrawChild(canvas, child, Environment.TickCount64);
        }

        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            child.Draw(canvas);
            canvas.Drawn.Add("child " + child.GetType().Name);
            return true;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    /// <summary>Builds views from res/layout files, found through the app's Resource ids.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context _context;

        private LayoutInflater(Context context) => _context = context;

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        /// <summary>
        /// With a root, the view is added and the new view returned, whereas Android returns the
        /// root; layout attributes in the file are ignored.
        /// </summary>
        public View Inflate(int resource, ViewGroup root)
        {
            var name = ResourceNames.Find("Layout", resource);
            var file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".xml");
            var view = Build(XDocument.Load(file).Root);
            root?.AddView(view);
            return view;
        }

        private View Build(XElement element)
        {
            var type = Type.GetType("Android.Widget." + element.Name.LocalName) ?? Type.GetType("Android.Views." + element.Name.LocalName);
            var view = (View) Activator.CreateInstance(type, _context);
            foreach (var child in element.Elements())
                ((ViewGroup) view).AddView(Build(child));
            return view;
        }
    }

    /// <summary>Names a resource id from the generated Resource classes of the loaded assemblies.</summary>
    public static class ResourceNames
    {
        public static string Find(string kind, int id) =>
            AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
                .Where(t => t.DeclaringType?.Name == "Resource" && t.Name == kind)
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .Where(f => f.IsLiteral && (int) f.GetRawConstantValue() == id)
                .Select(f => f.Name).FirstOrDefault()
            ?? throw new InvalidOperationException($"No {kind} resource has the id 0x{id:x8}");
    }
}
