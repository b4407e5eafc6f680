using System.Drawing;

namespace ObveTec.Drawing.Generator
{
    /// <summary>
    /// Reads the icons held in <see cref="UIResource1"/> and gives them the look of a control state.
    /// </summary>
    public static class UIconGenerator
    {
        /// <summary>
        /// The look an icon is given; Unknown leaves it as it is.
        /// </summary>
        public enum IconState
        {
            Unknown,
            Idle,
            Hover,
            Inverted
        }

        /// <summary>
        /// Gets the icon of a name and size, e.g. "chevron-up" and 16 read chevron_up_16.
        /// </summary>
        /// <returns>The icon with the state's effect, or null where there is no such icon.</returns>
        public static Bitmap GetImage(string name, int size, IconState state)
        {
            if (UIResource1.ResourceManager.GetObject(name.Replace('-', '_') + "_" + size, UIResource1.Culture) is not Bitmap icon)
            {
                return null;
            }

            // The resource manager may hand out the same bitmap again, so an effect works on a copy.
            return (state == IconState.Unknown) ? icon : ApplyStateEffect(new Bitmap(icon), state);
        }

        /// <summary>
        /// Greys an icon for Idle and inverts it for Inverted; Hover and Unknown keep its colours.
        /// </summary>
        /// <returns>The same <see cref="Bitmap"/> object, modified in place.</returns>
        public static Bitmap ApplyStateEffect(Bitmap bitmap, IconState state)
        {
            switch (state)
            {
                case IconState.Idle:
                    return Colour.Greyscale(bitmap);
                case IconState.Inverted:
                    return Colour.Invert(bitmap);
                default:
                    return bitmap;
            }
        }
    }
}
