// Stand-in for Mono.Android's Android.Graphics: colours, paths and paints, and a canvas that
// keeps a line for each thing drawn on it so that a run can read what was drawn.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Android.Graphics
{
    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        UnderlineText = 8,
        StrikeThruText = 16
    }

    public struct Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public class Path : Java.Lang.Object
    {
        private readonly List<string> _shapes = new List<string>();

        public enum Direction
        {
            Cw,
            Ccw
        }

        public void AddCircle(float x, float y, float radius, Direction dir) =>
            _shapes.Add(string.Format(CultureInfo.InvariantCulture, "circle({0},{1},r={2})", x, y, radius));

        public override string ToString() => string.Join(" ", _shapes);
    }

    public class Paint : Java.Lang.Object
    {
        private Style _style = Style.Fill;

        public enum Style
        {
            Fill,
            Stroke,
            FillAndStroke
        }

        public bool AntiAlias { get; set; }
        public float StrokeWidth { get; set; }
        public Color Color { get; set; }

        public void SetStyle(Style style) => _style = style;

        public override string ToString() =>
            _style == Style.Fill ? $"fill {Color}" : string.Format(CultureInfo.InvariantCulture, "stroke {0} width {1}", Color, StrokeWidth);
    }

    public class Canvas : Java.Lang.Object
    {
        /// <summary>One line for each call, in order.</summary>
        public List<string> Drawn { get; } = new List<string>();

        /// <summary>
        /// Returns the count of recorded lines, not the save depth that Android returns for
        /// RestoreToCount.
        /// </summary>
        public int Save()
        {
            Drawn.Add("save");
            return Drawn.Count;
        }

        public void Restore() => Drawn.Add("restore");

        /// <summary>
        /// Always reports a non-empty clip and only records the path, unlike Android.
        /// </summary>
        public bool ClipPath(Path path)
        {
            Drawn.Add("clip " + path);
            return true;
        }

        public void DrawPath(Path path, Paint paint) => Drawn.Add($"draw {path} {paint}");
    }
}
