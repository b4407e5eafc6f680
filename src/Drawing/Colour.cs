using System;
using System.Drawing;

namespace ObveTec.Drawing
{
    /// <summary>
    /// Methods for performing various actions on colours.
    /// </summary>
    public class Colour
    {
        /// <summary>
        /// Darkens a color by a given percentage.
        /// </summary>
        /// <param name="colour">The color to darken.</param>
        /// <param name="percentage">Percentage to darken by.</param>
        /// <returns>A new <see cref="Color"/> object not linked to any graphic.</returns>
        public static Color Darken(Color colour, int percentage)
        {
            // Values above 100 are clamped so the multiplier never goes below zero; negative
            // percentages give a multiplier above 1 and brighten, each channel stopping at 255.
            if (percentage > 100)
            {
                percentage = 100;
            }

            percentage = 100 - percentage;

            // Example: 30 percent gives 70/100 = 0.70, so a channel of 200 becomes
            // Math.Round(140.0) = 140. Alpha is carried over unchanged.
            decimal multiplier = Decimal.Divide(percentage, 100);

            int R = (int)Math.Min(255, Math.Round(colour.R * multiplier));
            int G = (int)Math.Min(255, Math.Round(colour.G * multiplier));
            int B = (int)Math.Min(255, Math.Round(colour.B * multiplier));

            return Color.FromArgb(colour.A, R, G, B);
        }

        /// <summary>
        /// Inverts all colours within a given object.
        /// </summary>
        /// <param name="bmp">The <see cref="Bitmap"/> object to invert all colours on.</param>
        /// <returns>The same <see cref="Bitmap"/> object, modified in place.</returns>
        public static Bitmap Invert(Bitmap bmp)
        {
            // Works pixel by pixel with GetPixel and SetPixel, so cost grows with width times
            // height; the caller's bitmap is changed, not copied.
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color pixel = bmp.GetPixel(x, y);

                    // Alpha is kept, so transparent areas stay transparent; applying this twice
                    // gives back the first colours.
                    pixel = Color.FromArgb(pixel.A, 255 - pixel.R, 255 - pixel.G, 255 - pixel.B);

                    bmp.SetPixel(x, y, pixel);
                }
            }

            return bmp;
        }

        /// <summary>
        /// Replaces each pixel with the plain mean of its red, green and blue values, keeping
        /// alpha, and returns the same bitmap changed in place.
        /// </summary>
        public static Bitmap Greyscale(Bitmap bmp)
        {
            int avg = 0;

            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color pixel = bmp.GetPixel(x, y);
                    // Integer division truncates: 10, 20 and 31 give 61 / 3 = 20.
                    avg = (pixel.R + pixel.G + pixel.B) / 3;

                    bmp.SetPixel(x, y, Color.FromArgb(pixel.A, avg, avg, avg));
                }
            }

            return bmp;
        }

        /// <summary>
        /// Darkens all colours within a given object by a given percentage.
        /// </summary>
        /// <param name="bmp">The <see cref="Bitmap"/> object to darken all colours on.</param>
        /// <param name="percentage">Percentage to darken by.</param>
        /// <returns>The same <see cref="Bitmap"/> object, modified in place.</returns>
        public static Bitmap Darken(Bitmap bmp, int percentage)
        {
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color pixel = bmp.GetPixel(x, y);
                    
                    // Uses the same clamping and rounding as the single-colour Darken.
                    pixel = Darken(pixel, percentage);

                    bmp.SetPixel(x, y, pixel);
                }
            }

            return bmp;
        }

        public Colour()
        {

        }
    }
}
