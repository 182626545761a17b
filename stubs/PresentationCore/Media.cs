// Stand-in for WPF's PresentationCore (System.Windows.Media), which Mono does not have: the colour
// members Configurator.Logic's monitor events use (Color, Colors.Black/White,
// ColorConverter.ConvertFromString for "#rrggbb" and "#aarrggbb"), and the brushes and Visibility
// DeviceMonitor's event executor and log view model use (SolidColorBrush, Brushes.Black/White).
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

        public static bool operator ==(Color color1, Color color2)
        {
            return color1.A == color2.A && color1.R == color2.R && color1.G == color2.G && color1.B == color2.B;
        }

        public static bool operator !=(Color color1, Color color2)
        {
            return !(color1 == color2);
        }

        public override bool Equals(object o)
        {
            return o is Color color && this == color;
        }

        public override int GetHashCode()
        {
            return (A << 24) | (R << 16) | (G << 8) | B;
        }
    }

    public static class Colors
    {
        public static Color Black { get { return Color.FromArgb(255, 0, 0, 0); } }
        public static Color White { get { return Color.FromArgb(255, 255, 255, 255); } }
    }

    public class ColorConverter
    {
        /// <summary>
        /// Only hex digits after '#' are read, so a named colour such as "Red" makes uint.Parse
        /// throw FormatException, unlike WPF, and three- or four-digit forms are not expanded.
        /// </summary>
        public static object ConvertFromString(string value)
        {
            string hex = value.TrimStart('#');
            uint v = uint.Parse(hex, NumberStyles.HexNumber);
            return Color.FromArgb(hex.Length > 6 ? (byte)(v >> 24) : (byte)255, (byte)(v >> 16), (byte)(v >> 8), (byte)v);
        }
    }
}

namespace System.Windows.Media
{
    public abstract class Brush : DependencyObject
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(SolidColorBrush));

        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }

    public static class Brushes
    {
        /// <summary>
        /// Each read builds a new, unfrozen brush, whereas WPF returns a shared frozen one.
        /// </summary>
        public static SolidColorBrush Black { get { return new SolidColorBrush(Colors.Black); } }
        public static SolidColorBrush White { get { return new SolidColorBrush(Colors.White); } }
    }
}

namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}
