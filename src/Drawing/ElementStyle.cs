using System.Drawing;

using ObveTec.Windows;

namespace ObveTec.Drawing
{
    /// <summary>
    /// Pairs a background and a foreground colour for an element.
    /// </summary>
    public class ElementStyle
    {
        /// <summary>
        /// Gets or sets the <see cref="Color"/> to use as the background color for an element.
        /// </summary>
        public Color BackColour { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="Color"/> to use for the main body for an element.
        /// </summary>
        public Color ForeColour { get; set; }

        /// <summary>
        /// Every read creates a new SolidBrush, so each caller owns the brush it gets and must
        /// dispose it.
        /// </summary>
        public Brush BackBrush => new SolidBrush(BackColour);

        /// <summary>
        /// Creates a new <see cref="ElementStyle"/> object.
        /// </summary>
        /// <param name="backColour">The colour to use where no content is drawn.</param>
        /// <param name="foreColour">The colour to use for the main body.</param>
        public static ElementStyle Create(Color backColour, Color foreColour)
        {
            // Same as calling the constructor; both colours are stored as given.
            ElementStyle e = new ElementStyle(backColour, foreColour);

            return e;
        }

        public ElementStyle(Color backColour, Color foreColour)
        {
            this.BackColour = backColour;
            this.ForeColour = foreColour;
        }
    }
}
