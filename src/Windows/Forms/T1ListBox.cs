using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObveTec.Windows.Forms
{
    public class T1ListBox : ListBox
    {
        public T1ListBox()
        {
            // Fixed owner draw makes OnDrawItem paint every row.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // The index is -1 when the list is empty, so painting stops.
            if (e.Index < 0 || e.Index >= Items.Count)
                return;
            object item = Items[e.Index];

            Color background = e.BackColor;
            Color foreground = e.ForeColor;
            // Themed colours replace the system ones. Only the selected state uses the hover
            // colours.
            if (e.State.HasFlag(DrawItemState.ComboBoxEdit))
            {
                background = Windows.ThemedForms.CurrentTheme.BackColour;
                foreground = Windows.ThemedForms.CurrentTheme.FontColour;
            }
            else if (e.State.HasFlag(DrawItemState.Selected))
            {
                background = Windows.ThemedForms.CurrentTheme.HoverBackColour;
                foreground = Windows.ThemedForms.CurrentTheme.HoverFontColour;
            }
            else
            {
                background = Windows.ThemedForms.CurrentTheme.BackColour;
                foreground = Windows.ThemedForms.CurrentTheme.FontColour;
            }
            using SolidBrush backBrush = new(background);
            e.Graphics.FillRectangle(backBrush, e.Bounds);

            // Draw text
            TextRenderer.DrawText(e.Graphics, item?.ToString() ?? String.Empty, Font, e.Bounds, foreground, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Up and Down held with Ctrl or Alt move rows, so the list keeps them from the form.
            Keys keyCode = keyData & Keys.KeyCode;
            if ((keyCode == Keys.Up || keyCode == Keys.Down) && (keyData & (Keys.Control | Keys.Alt)) != 0)
                return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Delete:
                    // Ctrl+Shift+Delete empties the list. Delete alone removes the selected item.
                    // Both stop the key from going further.
                    if (e.Control && e.Shift)
                    {
                        Items.Clear();
                        e.SuppressKeyPress = true;
                    }
                    else
                    {
                        RemoveItem();
                        e.SuppressKeyPress = true;
                    }
                    break;
                // Left and Right are left alone here.
                case Keys.Left:
                case Keys.Right:
                    break;
                case Keys.Home:
                    // Moves happen only with Ctrl or Alt held; plain arrow, Home and End keys keep
                    // normal navigation.
                    if (e.Control || e.Alt)
                    {
                        MoveToTop();
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Up:
                    if (e.Control || e.Alt)
                    {
                        MoveUp();
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Down:
                    if (e.Control || e.Alt)
                    {
                        MoveDown();
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.End:
                    if (e.Control || e.Alt)
                    {
                        MoveToBottom();
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
        }

        public void MoveToTop()
        {
            // If already at the top, return
            if (SelectedIndex <= 0)
                return;

            // If no selected item, return
            if (SelectedItem == null)
                return;

            // Remember the item and position
            object selectedItem = SelectedItem;
            // The item is removed before it is re-inserted, so the indices passed to Insert refer
            // to the shortened list.
            var index = SelectedIndex;

            // Remove it from the list.
            Items.RemoveAt(index);
            Items.Insert(0, selectedItem);

            // Reposition the selection
            SelectedIndex = 0;
        }

        public void MoveUp()
        {
            // If already at the top, return
            if (SelectedIndex <= 0)
                return;

            // If no selected item, return
            if (SelectedItem == null)
                return;

            // Remember the item and position
            object selectedItem = SelectedItem;
            var index = SelectedIndex;

            // Remove it from the list.
            Items.RemoveAt(index);
            // With index 3, the item goes to 2 and the selection follows it.
            Items.Insert(index - 1, selectedItem);

            // Reposition the selection
            SelectedIndex = index - 1;
        }

        public void MoveDown()
        {
            // If already at the bottom, return
            if (SelectedIndex >= Items.Count - 1)
                return;

            // If no selected item, return
            if (SelectedItem == null)
                return;

            // Remember the item and position
            object selectedItem = SelectedItem;
            var index = SelectedIndex;

            // Remove it from the list.
            Items.RemoveAt(index);
            // With index 1 in five items, removal leaves four, and inserting at 2 puts the item
            // one place lower.
            Items.Insert(index + 1, selectedItem);

            // Reposition the selection
            SelectedIndex = index + 1;
        }

        public void MoveToBottom()
        {
            // If already at the bottom, return
            var finalIndex = Items.Count - 1;
            if (SelectedIndex >= Items.Count - 1)
                return;

            // If no selected item, return
            if (SelectedItem == null)
                return;

            // Remember the item and position
            object selectedItem = SelectedItem;
            var index = SelectedIndex;

            // Remove it from the list.
            Items.RemoveAt(index);
            // finalIndex was taken before removal, so it equals the new Count and Insert appends.
            // Five items give finalIndex 4, and the count after removal is 4.
            Items.Insert(finalIndex, selectedItem);

            // Reposition the selection
            SelectedIndex = finalIndex;
        }

        public void RemoveItem()
        {
            // If no selected item, return
            if (SelectedIndex < 0)
                return;

            // Remember the position
            var index = SelectedIndex;

            // Remove it from the list.
            Items.RemoveAt(index);

            // Reposition the selection
            if (index > Items.Count - 1)
                index = Items.Count - 1;
            // Removing the last row selects the new last row. Removing the only row sets -1, which
            // clears the selection.
            SelectedIndex = index;
        }

        public void CopyItem()
        {
            // If no selected item, return
            if (SelectedItem == null)
                return;

            // Remember the position
            object item = SelectedItem;

            // Add duplicate the item
            Items.Add(item);
            // The same object is added again at the end and then selected.
            SelectedIndex = Items.Count - 1;
        }
    }
}
