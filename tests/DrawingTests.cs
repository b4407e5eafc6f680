/*
 * Checks the colour helpers and the Rectangoid shape against exact colour, pixel and point values.
 * Darken is tested on a colour and on a bitmap, and the bitmap effects are shown to change and
 * return the bitmap they are given.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ObveTec.Drawing;
using Xunit;

public class DrawingTests
{
    /// <summary>
    /// The bitmap has one pixel, so GetPixel(0, 0) reads everything an effect changed; a new Bitmap
    /// defaults to 32-bit ARGB, so alpha survives.
    /// </summary>
    private static Bitmap OnePixel(Color colour)
    {
        Bitmap bitmap = new Bitmap(1, 1);
        bitmap.SetPixel(0, 0, colour);
        return bitmap;
    }

    [Fact]
    public void DarkenScalesEachChannelRoundsAndKeepsAlpha()
    {
        // Darkening by 30 percent leaves 70 percent: 200, 100 and 10 become 140, 70 and 7, and
        // alpha 128 is untouched.
        Assert.Equal(Color.FromArgb(128, 140, 70, 7), Colour.Darken(Color.FromArgb(128, 200, 100, 10), 30));
        // Above 100 percent is clamped to black; a negative percentage brightens.
        Assert.Equal(Color.FromArgb(255, 0, 0, 0), Colour.Darken(Color.FromArgb(200, 100, 10), 150));
        // A value of -10 scales by 110 percent, so 100, 50 and 10 give 110, 55 and 11; in the next
        // check, 250 would give 275 and stops at 255.
        Assert.Equal(Color.FromArgb(255, 110, 55, 11), Colour.Darken(Color.FromArgb(100, 50, 10), -10));
        // Brightening stops at 255 for a bright channel.
        Assert.Equal(Color.FromArgb(255, 255, 220, 110), Colour.Darken(Color.FromArgb(250, 200, 100), -10));
    }

    [Fact]
    public void BitmapEffectsChangeTheGivenBitmapInPlace()
    {
        Bitmap bitmap = OnePixel(Color.FromArgb(200, 10, 20, 31));
        Assert.Same(bitmap, Colour.Greyscale(bitmap));
        // Each channel becomes 20, the mean of 10, 20 and 31 rounded down, and alpha 200 stays.
        Assert.Equal(Color.FromArgb(200, 20, 20, 20), bitmap.GetPixel(0, 0));

        Assert.Same(bitmap, Colour.Invert(bitmap));
        // 255 - 20 = 235, and inverting again restores 20.
        Assert.Equal(Color.FromArgb(200, 235, 235, 235), bitmap.GetPixel(0, 0));
        Colour.Invert(bitmap);
        Assert.Equal(Color.FromArgb(200, 20, 20, 20), bitmap.GetPixel(0, 0));

        Assert.Same(bitmap, Colour.Darken(bitmap, 50));
        Assert.Equal(Color.FromArgb(200, 10, 10, 10), bitmap.GetPixel(0, 0));
    }

    [Fact]
    public void ElementStyleCreateKeepsColoursAndBackBrushIsNewEachRead()
    {
        ElementStyle style = ElementStyle.Create(Color.Red, Color.Blue);
        Assert.Equal(Color.Red, style.BackColour);
        Assert.Equal(Color.Blue, style.ForeColour);

        using Brush first = style.BackBrush;
        using Brush second = style.BackBrush;
        // Each read makes a new brush, so the caller owns it and disposes of it.
        Assert.NotSame(first, second);
        Assert.Equal(Color.Red, Assert.IsType<SolidBrush>(first).Color);
    }

    [Fact]
    public void RectangoidPathCoversTheRectangle()
    {
        using GraphicsPath square = new Rectangoid(new Rectangle(10, 20, 100, 50), 0).ToGraphicsPath();
        Assert.Equal(new RectangleF(10, 20, 100, 50), square.GetBounds());

        using GraphicsPath rounded = new Rectangoid(new Rectangle(10, 20, 100, 50), 5).ToGraphicsPath();
        Assert.Equal(new RectangleF(10, 20, 100, 50), rounded.GetBounds());
        // The corner pixel lies outside the radius-5 arc, while the centre lies inside.
        Assert.False(rounded.IsVisible(10.5f, 20.5f));
        Assert.True(rounded.IsVisible(60, 45));

        // The border width moves every side in.
        using GraphicsPath inner = new Rectangoid(new Rectangle(0, 0, 100, 50), 0, 2).ToGraphicsPath();
        // Unlike CalcBorderRectangle, each side moves in by the whole width, so 100 by 50 becomes
        // 96 by 46 at (2, 2).
        Assert.Equal(new RectangleF(2, 2, 96, 46), inner.GetBounds());
    }

    [Fact]
    public void RectangoidOriginIsTheCentreWithHalfPixels()
    {
        // The centre of (10, 20, 5, 10) is at 10 + 2.5 and 20 + 5, kept as fractions.
        Assert.Equal(new PointF(12.5f, 25f), new Rectangoid(10, 20, 5, 10).GetOrigin());
        Assert.Equal(new PointF(4f, 4f), new Rectangoid(8).GetOrigin());
    }
}
