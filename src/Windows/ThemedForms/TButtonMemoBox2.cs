/*
 * Combines a multiline memo box with a small icon button to its left, so callers can get and set
 * the memo text and react to the button through OnButtonClick. The button fires on a left mouse
 * click or on Ctrl+Enter, and both routes go through button_MouseClick. A context menu on the icon
 * toggles the memo's word wrap and clipboard monitoring, and its check marks are refreshed from
 * the memo each time it opens. SetIcon loads both icon images and then locks the image properties
 * against later assignment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ObveTec.Windows.Forms;
using ObveTec.Drawing.Generator;

namespace ObveTec.Windows.ThemedForms
{
    public partial class TButtonMemoBox : TUserControl
    {
        /// <summary>
        /// Padding used only to size the memo in OnLoad; its horizontal total is 6 + 6 = 12.
        /// </summary>
        protected readonly Padding defaultPadding = new(6, 5, 6, 6);

        /// <summary>
        /// Cleared by SetIcon; while it is false, the NormalImage and HighlightImage setters
        /// discard any value given to them.
        /// </summary>
        protected bool allowImageChange = true;

        public TButtonMemoBox()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            defaultMargin = new(10, 0, 0, 10);

            Font = new(Font, FontStyle.Regular);
            TabStop = false;

            textBox1.Font = Font;
            textBox1.Cursor = Cursors.Default;
            textBox1.BorderStyle = BorderStyle.None;
            // Fills the space to the right of the icon: with the designer width of 315 and an
            // 18-pixel icon this gives 315 - 12 - 18 - 1 = 284, which is the memo's designer
            // width.
            textBox1.Width = Width - defaultPadding.Horizontal - imageBox1.Width - 1;
            
            CaptureEvents(textBox1);
            CaptureEvents(imageBox1);

            imageBox1.MouseClick += button_MouseClick;

            // Runs the resize path once, so the control repaints with the settings made above.
            OnResize(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Passes focus straight to the memo, so typing goes to the text rather than to this
            // container.
            textBox1.Focus();
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            switch (e.KeyCode)
            {
                // Ctrl+Enter acts as a left click on the icon and raises OnButtonClick with this
                // control as sender; Shift or Alt with Enter does nothing, and plain Enter clicks
                // AcceptButton when one is set.
                case Keys.Enter: if (e.Control == true) { button_MouseClick(this, new(MouseButtons.Left, 1, 0, 0, 0)); break; }
                                 if (e.Control == true || e.Shift == true || e.Alt == true) break;
                                 AcceptButton?.PerformClick(); break;

                // Escape with no modifier calls Close; with any modifier the key is ignored here.
                case Keys.Escape: if (e.Control == true || e.Shift == true || e.Alt == true) break;
                                  Close(); break;
            }
        }

        #region "Design Properties"

        [Browsable(true), Category("Appearance")]
        public Image NormalImage
        {
            get { return imageBox1.ImageNormal; }
            set { if (allowImageChange == true) imageBox1.ImageNormal = value; }
        }

        [Browsable(true), Category("Appearance")]
        public Image HighlightImage
        {
            get { return imageBox1.ImageHover; }
            set { if (allowImageChange == true) imageBox1.ImageHover = value; }
        }

        [Browsable(true), Category("Behavior")]
        public event EventHandler OnButtonClick;

        #endregion

        #region "Public Properties"

        [Browsable(true), Category("Data"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Text
        {
            // Reads and writes the memo's content through its GetText and SetText, not through the
            // base control's own text.
            get { return textBox1.GetText(); }
            set { textBox1.SetText(value); }
        }       
        
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public T1MemoBox MemoBox { get { return textBox1; } set { textBox1 = value; } }
        
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public TImageBox ImageBox { get { return imageBox1; } set { imageBox1 = value; } }
        
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public T1MemoBox.MemoFileDrop MemoFileDropType
        { 
            get { return textBox1.MemoFileDropType; }
            set { textBox1.MemoFileDropType = value; }
        }

        #endregion

        #region "Public Methods"

        public void SetIcon(string name)
        {
            // Both images come from the same icon name at 16 pixels, one for each icon state.
            NormalImage = UIconGenerator.GetImage(name, 16, UIconGenerator.IconState.Idle);
            HighlightImage = UIconGenerator.GetImage(name, 16, UIconGenerator.IconState.Hover);
            // Cleared only after both assignments, because the setters above would otherwise
            // reject them; from here on, image assignments have no effect.
            allowImageChange = false;
        }

        public void SetTooltipText(ToolTip toolTip, string text)
        {
            toolTip.SetToolTip(imageBox1, text);
        }
        #endregion

        #region "Event Handlers"

        protected virtual void button_MouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are dropped, so the context menu can open without firing the
            // button event.
            if (e.Button == MouseButtons.Left)
                OnButtonClick?.Invoke(sender, e);
        }


        #endregion

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu keeps no state of its own, so the check marks are copied from the memo each
            // time it opens.
            wordWrapToolStripMenuItem.Checked = MemoBox.WordWrap;
            monitorClipboardToolStripMenuItem.Checked = MemoBox.MonitorClipboard;
        }

        private void wordWrapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MemoBox.WordWrap = !MemoBox.WordWrap;

            // Wrapped text needs no horizontal bar, so only the vertical one stays; turning wrap
            // off restores both bars.
            MemoBox.ScrollBars = MemoBox.WordWrap ? ScrollBars.Vertical : ScrollBars.Both;
            // Puts the caret at the end of the text with nothing selected.
            MemoBox.SelectionStart = MemoBox.Text.Length;
            MemoBox.SelectionLength = 0;
        }

        private void monitorClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MemoBox.MonitorClipboard = !MemoBox.MonitorClipboard;
        }
    }
}
