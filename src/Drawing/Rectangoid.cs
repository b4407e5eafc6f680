using System.Drawing;
using System.Drawing.Drawing2D;

using ObveTec.Windows;

namespace ObveTec.Drawing
{
    /// <summary>
    /// A rectangle with an optional corner radius; a radius of 0 gives square corners and no arcs
    /// in the path.
    /// </summary>
    public struct Rectangoid
    {
        /// <summary>
        /// Represents the X location of this object.
        /// </summary>
        int X;

        /// <summary>
        /// Represents the Y location of this object.
        /// </summary>
        int Y;

        /// <summary>
        /// Represents the width of this object.
        /// </summary>
        int Width;

        /// <summary>
        /// Represents the height of this object.
        /// </summary>
        int Height;

        /// <summary>
        /// Represents the border radius of this object.
        /// </summary>
        int Radius;

        /// <summary>
        /// Creates an instance of a Rectangoid using a <see cref="Rectangle"/>.
        /// </summary>
        /// <param name="rect">The <see cref="Rectangle"/> object that will be used as the basis for the <see cref="Rectangoid"/> object being created.</param>
        public Rectangoid(Rectangle rect, int radius)
        {
            this.X = rect.X;
            this.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;
            this.Radius = radius;
        }

        /// <summary>
        /// Creates an instance of a Rectangoid using a <see cref="Rectangle"/> and a border width.
        /// </summary>
        /// <param name="rect">The <see cref="Rectangle"/> object that will be used as the basis for the <see cref="Rectangoid"/> object being created.</param>
        /// <param name="borderWidth">The width of the border that will be used to offset the object.</param>
        public Rectangoid(Rectangle rect, int radius, int borderWidth)
        {
            // Shrinks every side by the border width, so width and height each lose twice that
            // amount: a 100x50 rectangle with border 2 becomes 96x46 at an offset of (2, 2).
            rect.Inflate(-1 * borderWidth, -1 * borderWidth);

            this.X = rect.X;
            this.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;
            this.Radius = radius;
        }

        /// <summary>
        /// Creates an instance of a Rectangoid using defined values.
        /// </summary>
        /// <param name="x">The input location on the X-axis.</param>
        /// <param name="y">The input location on the Y-axis.</param>
        /// <param name="width">The input width.</param>
        /// <param name="height">The input height.</param>
        public Rectangoid(int x, int y, int width, int height, int radius)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
            this.Radius = radius;
        }

        public Rectangoid(int x, int y, int width, int height)
        {
            this.X = x;
            this.Y = y;
            this.Width = width;
            this.Height = height;
            this.Radius = 0;
        }

        /// <summary>
        /// Creates an instance of a Rectangoid using defined values, location 0x0.
        /// </summary>
        /// <param name="width">The input width of the Rectangoid.</param>
        /// <param name="height">The input height of the Rectangoid.</param>
        public Rectangoid(int width, int height, int radius)
        {
            this.X = 0;
            this.Y = 0;
            this.Width = width;
            this.Height = height;
            this.Radius = radius;
        }

        public Rectangoid(int width, int height)
        {
            this.X = 0;
            this.Y = 0;
            this.Width = width;
            this.Height = height;
            this.Radius = 0;
        }
        
        /// <summary>
        /// Creates an instance of a Rectangoid using a width value, width sets both width and height, location 0x0.
        /// </summary>
        /// <param name="width">The input width of the Rectangoid, height will be the same.</param>
        public Rectangoid(int width)
        {
            this.X = 0;
            this.Y = 0;
            this.Width = width;
            this.Height = width;
            this.Radius = 0;
        }

        /// <summary>
        /// Converts a given <see cref="Rectangoid"/> object to a <see cref="GraphicsPath"/> object.
        /// </summary>
        /// <returns>A new instance of <see cref="GraphicsPath"/>.</returns>
        public GraphicsPath ToGraphicsPath()
        {
            var path = new GraphicsPath();
            // Each straight edge ends at the start of the next corner's bounding square, which is
            // 2 * Radius wide; with Radius 0 the four lines simply meet at the corners.
            path.AddLine(X + Radius, Y, X + Width - (Radius * 2), Y); // upper line

            // topright arc
            if (Radius > 0)
            {
                // Arcs run clockwise from 270 degrees (top) in 90-degree steps, so the path is
                // traced in one direction round the shape; GraphicsPath joins each arc to the end
                // of the previous line.
                path.AddArc(X + Width - (Radius * 2), Y, Radius * 2, Radius * 2, 270, 90);
            }
            
            path.AddLine(X + Width, Y + Radius, X + Width, Y + Height - (Radius * 2)); // right line
            
            // bottomright arc
            if (Radius > 0)
            {
                path.AddArc(X + Width - (Radius * 2), Y + Height - (Radius * 2), Radius * 2, Radius * 2, 0, 90);
            }
            
            path.AddLine(X + Width - (Radius * 2), Y + Height, X + Radius, Y + Height); // bottom line
            
            // bottomleft arc
            if (Radius > 0)
            {
                path.AddArc(X, Y + Height - (Radius * 2), Radius * 2, Radius * 2, 90, 90);
            }
            
            path.AddLine(X, Y + Height - (Radius * 2), X, Y + Radius); // left line
            
            // topleft arc
            if (Radius > 0)
            {
                path.AddArc(X, Y, Radius * 2, Radius * 2, 180, 90);
            }

            // Closing the figure joins the last arc back to the first line so filling and
            // outlining treat the shape as one closed outline; the caller owns and must dispose
            // the returned path.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Gets the origin of the given <see cref="Rectangoid"/> on the X and Y axis.
        /// </summary>
        /// <returns>A <see cref="PointF"/> struct containing the origin on both axis.</returns>
        public PointF GetOrigin()
        {
            // Float division keeps half pixels: a width of 5 at X = 10 gives a centre X of 12.5.
            return new PointF
            {
                X = ((Width / 2f) + X),
                Y = ((Height / 2f) + Y)
            };
        }
    }
}
