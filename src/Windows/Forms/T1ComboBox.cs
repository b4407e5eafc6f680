/*
 * Paints each item of the combo box itself. Owner-draw mode makes the control call OnDrawItem,
 * which takes colours from ThemedForms.CurrentTheme, fills the item bounds and draws the text.
 * Only a selected list item gets the hover colours.
 */
using System.Windows.Forms;

using ObveTec.Windows;
using System.Drawing;

namespace ObveTec.Windows.Forms
{
    public class T1ComboBox : ComboBox
    {
        public T1ComboBox()
        {
            // Without owner-draw mode OnDrawItem is not raised, and the theme colours never apply.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Draws the selection list items using the current theming rules.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // An index of -1 means there is no item, so nothing is painted.
            if (e.Index < 0) return;
            if (e.Index >= Items.Count) return;

            object itemData = Items[e.Index];

            Color background = e.BackColor;
            Color foreground = e.ForeColor;

            // This is checked first, so the edit portion keeps the normal colours even when it is
            // also flagged Selected.
            if (e.State.HasFlag(DrawItemState.ComboBoxEdit))
            {
                background = ThemedForms.CurrentTheme.BackColour;
                foreground = ThemedForms.CurrentTheme.FontColour;
            }
            else if (e.State.HasFlag(DrawItemState.Selected))
            {
                background = ThemedForms.CurrentTheme.HoverBackColour;
                foreground = ThemedForms.CurrentTheme.HoverFontColour;
            }
            else
            {
                background = ThemedForms.CurrentTheme.BackColour;
                foreground = ThemedForms.CurrentTheme.FontColour;
            }

            using SolidBrush backBrush = new(background);
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            // A null item draws as empty text, and long text is cut off with an ellipsis.
            TextRenderer.DrawText(e.Graphics, itemData?.ToString() ?? string.Empty, Font, e.Bounds, foreground, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
        }
    }
}
