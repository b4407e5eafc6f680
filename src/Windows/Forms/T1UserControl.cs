using System.Drawing;
using System.Windows.Forms;

namespace ObveTec.Windows.Forms
{
    /// <summary>
    /// The base of the library's user controls, with the helpers they draw with.
    /// </summary>
    public class T1UserControl : UserControl
    {
        /// <summary>
        /// Gets the rectangle to give DrawRectangle so that a pen of the given width lies wholly
        /// inside the area: (0, 0, 100, 50) with width 1 gives (0, 0, 99, 49).
        /// </summary>
        /// <param name="area">The area the border must stay inside.</param>
        /// <param name="borderWidth">The width of the pen.</param>
        public static Rectangle CalcBorderRectangle(Rectangle area, int borderWidth)
        {
            // The pen is centred on the rectangle's edges, so they are moved in by half its width.
            int offset = borderWidth / 2;

            return new Rectangle(area.X + offset, area.Y + offset, area.Width - borderWidth, area.Height - borderWidth);
        }

        /// <summary>
        /// Gets half of a length, rounded down, e.g. the offset that centres a child in the space
        /// left around it.
        /// </summary>
        protected static int CalcHalf(int length)
        {
            return length / 2;
        }
    }
}
