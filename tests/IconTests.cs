/*
 * Checks how icons load and are coloured: UIResource1's bitmap properties, UIconGenerator.GetImage
 * and ApplyStateEffect, CurrentTheme.GetImage and the theme's derived active colour. Tests that
 * need known pixels install ColouredIcons, which puts itself in place of the resource class's
 * static manager and serves small bitmaps with one coloured pixel each. The using scope then
 * restores the saved manager. Every expected colour is traced from those pixels, so the swap must
 * happen before the first lookup. Tests that change CurrentTheme put the old value back in a
 * finally block, because the theme is reached through the type name and outlives the test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using ObveTec;
using ObveTec.Drawing.Generator;
using ObveTec.Windows.ThemedForms;
using Xunit;

public class IconTests
{
    /// <summary>
    /// Stands in for UIResource1's resource manager, whose placeholder icons are all blank.
    /// </summary>
    private class ColouredIcons : ResourceManager, IDisposable
    {
        /// <summary>
        /// Writing this private static field replaces the manager UIResource1 reads from until
        /// Dispose writes the saved value back.
        /// </summary>
        private static readonly FieldInfo Field = typeof(UIResource1).GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the previous manager
        /// before the constructor installs this instance.
        /// </summary>
        private readonly object saved = Field.GetValue(null);
        public readonly Dictionary<string, Bitmap> Icons = new();

        public ColouredIcons(params (string Name, int X, Color Colour)[] icons)
        {
            foreach (var (name, x, colour) in icons)
            {
                // Each icon is a transparent 16x16 bitmap with one pixel at (x, x) set, so
                // ("plus_16", 8, Blue) colours pixel (8, 8).
                Icons[name] = new Bitmap(16, 16);
                Icons[name].SetPixel(x, x, colour);
            }
            Field.SetValue(null, this);
        }

        /// <summary>
        /// Names missing from Icons return null, which is how GetImage comes to return null for
        /// unknown names or sizes in these tests.
        /// </summary>
        public override object GetObject(string name, CultureInfo culture) => Icons.TryGetValue(name, out Bitmap icon) ? icon : null;

        /// <summary>
        /// Restoring the saved manager lets later tests see the real resources again, and the using
        /// declarations call this at the end of the scope.
        /// </summary>
        public void Dispose() => Field.SetValue(null, saved);
    }

    [Fact]
    public void EveryResourceBitmapLoadsAtTheSizeInItsName()
    {
        PropertyInfo[] icons = typeof(UIResource1).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(Bitmap)).ToArray();
        // The count fixes the set of Bitmap properties, so adding or removing a resource image
        // means updating it.
        Assert.Equal(26, icons.Length);
        foreach (PropertyInfo icon in icons)
        {
            Bitmap bitmap = (Bitmap)icon.GetValue(null);
            // Properties whose names end in "_6" are expected to be 6x6 and all others 16x16.
            int size = icon.Name.EndsWith("_6") ? 6 : 16;
            Assert.Equal(new Size(size, size), bitmap.Size);
        }
        // This lookup uses the real resources, because no ColouredIcons is installed here.
        Assert.Equal(new Size(6, 6), UIconGenerator.GetImage("triangle-right", 6, UIconGenerator.IconState.Idle).Size);
    }

    [Fact]
    public void GetImageReadsTheNamedResourceAndChangesOnlyACopy()
    {
        using ColouredIcons resources = new(("chevron_up_16", 3, Color.FromArgb(10, 20, 30)));
        Bitmap resource = resources.Icons["chevron_up_16"];
        // Assert.Same shows that Unknown returns the manager's own bitmap for "chevron-up" at 16,
        // which is the "chevron_up_16" entry.
        Assert.Same(resource, UIconGenerator.GetImage("chevron-up", 16, UIconGenerator.IconState.Unknown));
        // Icons has no "chevron_up_12" entry, so size 12 yields null.
        Assert.Null(UIconGenerator.GetImage("chevron-up", 12, UIconGenerator.IconState.Unknown));
        Assert.Null(UIconGenerator.GetImage("no-such-icon", 16, UIconGenerator.IconState.Idle));

        Bitmap inverted = UIconGenerator.GetImage("chevron-up", 16, UIconGenerator.IconState.Inverted);
        // Inverted turns each channel into 255 minus it, so 10,20,30 becomes 245,235,225. The
        // resource pixel keeps 10,20,30, which shows the effect works on a copy.
        Assert.Equal(Color.FromArgb(245, 235, 225), inverted.GetPixel(3, 3));
        Assert.Equal(Color.FromArgb(10, 20, 30), resource.GetPixel(3, 3));
    }

    /// <summary>
    /// Idle's expected 20,20,20 is the mean of 10,20,30. Unknown and Hover expect the pixel
    /// unchanged, and Inverted expects 255 minus each channel.
    /// </summary>
    [Theory]
    [InlineData(UIconGenerator.IconState.Unknown, 10, 20, 30)]
    [InlineData(UIconGenerator.IconState.Idle, 20, 20, 20)]
    [InlineData(UIconGenerator.IconState.Hover, 10, 20, 30)]
    [InlineData(UIconGenerator.IconState.Inverted, 245, 235, 225)]
    public void EachStateHasItsEffect(UIconGenerator.IconState state, int r, int g, int b)
    {
        Bitmap bitmap = new Bitmap(2, 2);
        // Alpha 200 makes every case also check that the effect leaves alpha as it is.
        bitmap.SetPixel(1, 1, Color.FromArgb(200, 10, 20, 30));
        // ApplyStateEffect changes the bitmap in place and returns the same object.
        Assert.Same(bitmap, UIconGenerator.ApplyStateEffect(bitmap, state));
        Assert.Equal(Color.FromArgb(200, r, g, b), bitmap.GetPixel(1, 1));
    }

    [Fact]
    public void ThemeImageDrawsTheIconOnTheCircleAndAppliesTheStateOnce()
    {
        using ColouredIcons resources = new(("circle_16", 1, Color.Red), ("plus_16", 8, Color.Blue));
        Bitmap inverted = (Bitmap)CurrentTheme.GetImage("plus", UIconGenerator.IconState.Inverted);
        Assert.Equal(new Size(16, 16), inverted.Size);
        // Both pixels are inverted: the red circle pixel 255,0,0 becomes 0,255,255 and the blue
        // plus pixel 0,0,255 becomes 255,255,0. Applying Inverted twice would bring back the
        // original colours, so these values show it ran once over the combined image.
        Assert.Equal(Color.FromArgb(0, 255, 255), inverted.GetPixel(1, 1));
        Assert.Equal(Color.FromArgb(255, 255, 0), inverted.GetPixel(8, 8));

        // A missing icon leaves the bare circle; Unknown applies no effect.
        Bitmap circle = (Bitmap)CurrentTheme.GetImage("no-such-icon", UIconGenerator.IconState.Unknown);
        Assert.Equal(Color.FromArgb(255, 0, 0), circle.GetPixel(1, 1));
        // Pixel (8, 8) comes only from the plus icon, so without it the pixel stays fully
        // transparent.
        Assert.Equal(0, circle.GetPixel(8, 8).A);
    }

    [Fact]
    public void ActiveBackColourFollowsHoverBackColour()
    {
        // The theme colour is saved so that finally can restore it for other tests.
        Color hover = CurrentTheme.HoverBackColour;
        try
        {
            CurrentTheme.HoverBackColour = Color.FromArgb(100, 200, 50);
            // Active is expected at 80% of each hover channel: 100,200,50 becomes 80,160,40.
            Assert.Equal(Color.FromArgb(80, 160, 40), CurrentTheme.ActiveBackColour);
        }
        finally
        {
            CurrentTheme.HoverBackColour = hover;
        }
    }
}
