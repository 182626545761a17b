/*
 * Each call builds a new Font that the caller must dispose, or returns the same light gray
 * (240,240,240).
 */
using System.Drawing;

namespace Configurator.Styles
{
    class Fonts
    {
        public static Font UserNumberA1D8()
        {
            return new Font("Microsoft Sans Serif", 7, FontStyle.Regular);
        }
    }

    class Colors
    {
        public static Color AlternatingBackgroundColor()
        {
            return Color.FromArgb(240, 240, 240);
        }
    }
}
