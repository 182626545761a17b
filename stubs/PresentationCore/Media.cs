// Stand-in for WPF's PresentationCore (System.Windows.Media), which Mono does not have: the colour
// members Configurator.Logic's monitor events use (Color, Colors.Black/White,
// ColorConverter.ConvertFromString for "#rrggbb" and "#aarrggbb").
using System.Globalization;

[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows.Media
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
    }

    public class ColorConverter
    {
        public static object ConvertFromString(string value)
        {
            string hex = value.TrimStart('#');
            uint v = uint.Parse(hex, NumberStyles.HexNumber);
            return Color.FromArgb(hex.Length > 6 ? (byte)(v >> 24) : (byte)255, (byte)(v >> 16), (byte)(v >> 8), (byte)v);
        }
    }
}
