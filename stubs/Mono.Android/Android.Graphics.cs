// Stand-in for the Android platform (Mono.Android): Android.Graphics, Android.Util and Android.OS.Bundle, as far as the app uses them.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;

        Color(uint argb) { this.argb = argb; }

        /// <summary>"#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            uint v = uint.Parse(colorString.Substring(1), NumberStyles.HexNumber);
            return new Color(colorString.Length == 7 ? 0xFF000000u | v : v);
        }

        public static Color White => new Color(0xFFFFFFFFu);
        public static Color Gray => new Color(0xFF808080u);
        public static Color DarkGray => new Color(0xFFA9A9A9u);
        public static Color Lime => new Color(0xFF00FF00u);
        public static Color Yellow => new Color(0xFFFFFF00u);

        public override string ToString() => "#" + argb.ToString("X8");
    }

    public class ColorFilter : Java.Lang.Object { }

    public class ColorMatrix : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing here, while Android's SetSaturation rewrites the matrix, so filters built
        /// from it leave colours unchanged.
        /// </summary>
        public void SetSaturation(float sat) { }
    }

    public class ColorMatrixColorFilter : ColorFilter
    {
        public ColorMatrixColorFilter(ColorMatrix matrix) { }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        readonly string name;
        internal Drawable(string name) { this.name = name; }
        public override string ToString() => name;
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }

    public sealed class Log
    {
        public static int Error(string tag, string msg) { StandIn.Phone.Record("log " + tag + ": " + msg); return 0; }

        internal static void Uncaught(Exception e) => StandIn.Phone.Record("uncaught exception: " + e);
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object { }
}
