using System.Drawing;
using System.Drawing.Imaging;

namespace ObveTec.Drawing.Generator
{
    /// <summary>
    /// Draws plain shapes for use as images.
    /// </summary>
    public static class ShapeGenerator
    {
        /// <summary>
        /// Draws one transparent tile of a grid, with a line along its top and its left edge, so
        /// that tiled copies draw the whole grid.
        /// </summary>
        /// <param name="gridSize">The width and height of the tile.</param>
        /// <param name="lineWidth">The width of the lines.</param>
        /// <param name="colour">The colour of the lines.</param>
        public static Bitmap GenerateGrid(int gridSize, int lineWidth, Color colour)
        {
            Bitmap bitmap = new Bitmap(gridSize, gridSize, PixelFormat.Format32bppArgb);

            using Graphics g = Graphics.FromImage(bitmap);
            using Brush brush = new SolidBrush(colour);
            g.FillRectangle(brush, 0, 0, gridSize, lineWidth);
            g.FillRectangle(brush, 0, 0, lineWidth, gridSize);

            return bitmap;
        }
    }
}
