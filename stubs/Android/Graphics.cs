// Stand-in for Android.Graphics and Android.Util (Mono.Android): typefaces read from the app's
// assets, and colours.
using Android.Content.Res;
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public class Typeface
    {
        Typeface(string path)
        {
            Path = path;
        }

        /// <summary>The asset the typeface was made from.</summary>
        public string Path { get; }

        /// <summary>As on Android, the font must be among the app's assets.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            try
            {
                mgr.Open(path).Dispose();
            }
            catch (IOException e)
            {
                throw new InvalidOperationException("native typeface cannot be made: " + path, e);
            }
            return new Typeface(path);
        }
    }

    public struct Color
    {
        readonly uint argb;

        public Color(uint argb)
        {
            this.argb = argb;
        }

        public static Color Black => new Color(0xFF000000);
        public static Color White => new Color(0xFFFFFFFF);
        public static Color Transparent => new Color(0x00000000);
        public static Color LightBlue => new Color(0xFFADD8E6);

        /// <summary>#RRGGBB or #AARRGGBB, as Android parses them.</summary>
        public static Color ParseColor(string colorString)
        {
            string hex = colorString.TrimStart('#');
            if (hex.Length != 6 && hex.Length != 8) throw new ArgumentException("Unknown color");
            uint value = uint.Parse(hex, NumberStyles.HexNumber);
            return new Color(hex.Length == 6 ? 0xFF000000 | value : value);
        }

        public static implicit operator int(Color color) => unchecked((int)color.argb);
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
}
