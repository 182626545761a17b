/*
 * Picks black or white foreground for a background colour, using a weighted perceived luminance.
 */
using System.Drawing;

namespace ProgramatorLX.Forms {
    public class MyColor {
        public static Color GetBestContrast(Color BackColor) {
            const int nThreshold = 105; // prog odciecia, im mniejszy tym biale kolory bedzie wybieral 

            int cBackgroundPerceptiveLuminance = System.Convert.ToInt32((BackColor.R * 0.299) + (BackColor.G * 0.587) + (BackColor.B * 0.114));

            // Black is chosen only when luminance exceeds 150: pure white gives 255, so 0 < 105
            // and the result is black.
            return ((255 - cBackgroundPerceptiveLuminance) < nThreshold) ? Color.Black : Color.White;
        }
    }
}
