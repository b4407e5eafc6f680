/*
 * Combines an owner-drawn list with three icon buttons and a context menu that offer add, edit and
 * remove on its items. Add and edit are left to the owner through the OnAdd and OnEdit events,
 * while remove calls the list's own RemoveItem directly. Every edit path (double-click, F2, the
 * pen icon and the menu item) runs through editToolStripMenuItem_Click, which raises OnEdit only
 * while an item is selected. The constructor wires up the icons and click handlers, and OnLoad
 * runs one resize pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using ObveTec.Windows.Forms;

using ObveTec.Drawing.Generator;

namespace ObveTec.Windows.ThemedForms
{
    public partial class TCommon1ListBox : TUserControl 
    {
        public TCommon1ListBox()
        {
            InitializeComponent();

            Font = new(Font, FontStyle.Regular);

            // Each icon gets its picture by name; the click handlers wired here accept only the
            // left button.
            imageBox1.SetIcon("plus", true);
            imageBox1.MouseClick += new MouseEventHandler(this.imageBox1_MouseClick);

            imageBox2.SetIcon("pen", true);
            imageBox2.MouseClick += new MouseEventHandler(this.imageBox2_MouseClick);

            imageBox6.SetIcon("minus", true);
            imageBox6.MouseClick += new MouseEventHandler(this.imageBox6_MouseClick);

            listBox1.Font = Font;
            listBox1.BorderStyle = BorderStyle.None;

            CaptureEvents(listBox1);
            CaptureEvents(imageBox1);
            CaptureEvents(imageBox2);
            CaptureEvents(imageBox6);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Calls the resize handling once after loading, so it runs with the finished setup.
            OnResize(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Passes focus to the list, so arrow keys and typing act on its items.
            listBox1.Focus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Only KeyCode is tested, so each key also matches while any modifier is held.
            switch (e.KeyCode)
            {
                case Keys.Enter: AcceptButton?.PerformClick(); break;
                case Keys.Escape: Close(); break;
                // Insert raises OnAdd with this control as sender, without the selection check
                // that edit applies.
                case Keys.Insert: this.OnAdd?.Invoke(this, e); break;
                // F2 goes through the edit handler, so it keeps that handler's no-selection guard.
                case Keys.F2: editToolStripMenuItem_Click(this, e); break;
            }
        }

        #region "Public Properties"

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public T1ListBox ListBox { get { return listBox1; } set { listBox1 = value; } }
        
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public int SelectedIndex
        {
            get { return listBox1.SelectedIndex; }
            set { listBox1.SelectedIndex = value; }
        }
        
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public object? SelectedItem
        {
            get { return listBox1.SelectedItem; }
            set { listBox1.SelectedItem = value; }
        }
        
        /// <summary>
        /// Exposes the inner list's own collection, so changes made here appear in the list at
        /// once; Content serialization with the string collection editor lets the designer write
        /// the items into the form's code.
        /// </summary>
        [Browsable(true), Category("Data"), EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        public ListBox.ObjectCollection Items { get { return listBox1.Items; } }

        #endregion

        #region "Public Events"

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler? OnAdd;

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler? OnEdit;
        #endregion

        #region "Event Handlers"

        private void listBox1_MouseDoubleClick(object? sender, MouseEventArgs e)
        {
            editToolStripMenuItem_Click(sender, e);
        }

        private void addItemToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            this.OnAdd?.Invoke(sender, e);
        }

        private void editToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            // Returns early when nothing is selected, so OnEdit handlers can read SelectedItem and
            // SelectedIndex without a null or -1 check; OnEdit itself carries no item.
            if (listBox1.SelectedIndex < 0) return;
            if (listBox1.SelectedItem == null) return;

            this.OnEdit?.Invoke(sender, e);
        }

        private void removeToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            // Removal happens inside the list control and raises no event on this control.
            listBox1.RemoveItem();
        }
        #endregion

        private void imageBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Left button only, as with the other icons; other buttons do nothing.
            if (e != null && e.Button == MouseButtons.Left)
            {
                if (this.OnAdd != null) this.OnAdd(sender, e);
            }
        }

        private void imageBox2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e != null && e.Button == MouseButtons.Left)
            {
                editToolStripMenuItem_Click(sender, e);
            }
        }

        private void imageBox6_MouseClick(object sender, MouseEventArgs e)
        {
            if (e != null && e.Button == MouseButtons.Left)
            {
                listBox1.RemoveItem();
            }
        }
    }
}
