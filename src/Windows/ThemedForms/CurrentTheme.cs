/*
 * Holds static theme settings (border metrics, idle, hover and active colours, and icon size) that
 * the themed controls read, and builds composite icons. GetImage draws a generated circle and then
 * a generated named icon onto one IconWidth-square ARGB bitmap. It can then pass that bitmap
 * through the generator's state effect.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ObveTec.Drawing;
using ObveTec.Drawing.Generator;

namespace ObveTec.Windows.ThemedForms
{
    public class CurrentTheme
    {
        public static int BorderWidth { get; set; } = 1;
        public static int BorderRadius { get; set; } = 3;
        public static int BorderPadding { get; set; } = 2;

        public static Color BorderColour { get; set; } = Color.FromArgb(212, 212, 212);
        public static Color HoverBorderColour { get; set; } = Color.FromArgb(86, 86, 149);
        public static int ActiveBackColourDarken { get; set; } = 20;

        /// <summary>
        /// Worked out on every read from the current HoverBackColour and ActiveBackColourDarken, so
        /// it follows changes to either one without being set itself.
        /// </summary>
        public static Color ActiveBackColour
        {
            get
            {
                return Colour.Darken(CurrentTheme.HoverBackColour, CurrentTheme.ActiveBackColourDarken);
            }
        }

        public static Color BackColour { get; set; } = Color.White;
        public static Color HoverBackColour { get; set; } = Color.FromArgb(108, 101, 196);


        public static Color IconColour { get => Color.FromArgb(86, 86, 149); }
        public static float IconPenWidth { get => 1.6f; }
        public static int IconWidth { get => 16; }

        public static Color FontColour { get; set; } = Color.Black;
        public static Color HoverFontColour { get; set; } = Color.White;
        public static Color ActiveFontColour { get; set; } = Color.White;


        public static Image GetImage(string name, UIconGenerator.IconState iconState = UIconGenerator.IconState.Idle)
        {
            Bitmap bitmap = new Bitmap(IconWidth, IconWidth, PixelFormat.Format32bppArgb);
            using Graphics g = Graphics.FromImage(bitmap);
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Both layers are requested at IconWidth pixels with IconState.Unknown. A null result
            // leaves that layer out, and the rest of the icon is still drawn.
            Image background = UIconGenerator.GetImage("circle", IconWidth, UIconGenerator.IconState.Unknown);
            if (background != null)
            {
                g.DrawImageUnscaled(background, 0, 0);
            }

            Image image = UIconGenerator.GetImage(name, IconWidth, UIconGenerator.IconState.Unknown);
            if (image != null)
            {
                g.DrawImageUnscaled(image, 0, 0);
            }

            // Flushed before the state effect, so all drawing is finished on the bitmap the effect
            // reads.
            g.Flush();

            // The effect runs only when iconState is not the enum's zero value; otherwise the raw
            // composite is returned.
            if (iconState != default(UIconGenerator.IconState))
            {
                bitmap = UIconGenerator.ApplyStateEffect(bitmap, iconState);
            }
            return bitmap;
        }
    }
}
