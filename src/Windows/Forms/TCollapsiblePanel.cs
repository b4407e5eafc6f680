/*
 * Draws a panel whose title strip holds a toggle icon at its left edge with the title beside it. A
 * left click on the strip collapses the panel to the strip or expands it again. The TitlePadding
 * setter sizes titleArea and sets Padding so that children sit below the strip. IsOpen swaps
 * Height between lastKnownHeight and the strip height, and OnResize keeps the strip as wide as the
 * panel. A right click released on the strip shows TitleContextMenuStrip when one is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObveTec.Drawing.Generator;

namespace ObveTec.Windows.Forms
{
    public class TCollapsiblePanel : UserControl
    {
        /// <summary>
        /// Hit area for clicks, the title cursor and the context menu; its height comes from the
        /// TitlePadding setter and its width follows the panel in OnResize.
        /// </summary>
        protected Rectangle titleArea;
        /// <summary>
        /// Height restored on opening; it is recorded only when an open panel closes.
        /// </summary>
        protected int lastKnownHeight;
        private IContainer components;
        private Padding titlePadding = new(4, 4, 0, 2);
        private bool isOpen = true;

        [Category("Appearance")]
        [Browsable(true)]
        public Cursor TitleCursor { get; set; } = Cursors.Default;

        public TCollapsiblePanel()
        {
            InitializeComponent();
            DoubleBuffered = true;
            ForeColor = Color.FromArgb(99, 105, 119);
            Margin = new(0);
            Padding = new(0);
            // Must follow the Padding reset because the setter replaces Padding; the default (4,
            // 4, 0, 2) gives a 4 + 2 + 16 = 22 pixel strip.
            TitlePadding = titlePadding;
            // Opening before any close returns the panel to this starting height.
            lastKnownHeight = Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The toggle-right icon marks an open panel and toggle-left marks a closed one.
            Image image = UIconGenerator.GetImage(IsOpen ? "toggle-right" : "toggle-left", 16, UIconGenerator.IconState.Unknown);
            e.Graphics.DrawImage(image, new Point(TitlePadding.Left, TitlePadding.Top));

            if (!string.IsNullOrWhiteSpace(Title))
            {
                // Text starts 9 pixels past the 16-pixel icon; with the default left padding of 4
                // that is x = 29.
                int position = TitlePadding.Left + 16 + 9;
                TextRenderer.DrawText(e.Graphics, Title, Font, new Point(position, TitlePadding.Top + 8), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                if (Enabled)
                    if (titleArea.Contains(e.Location))
                        IsOpen = !IsOpen;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // TitleCursor appears over the title only if it is not Default.
            if (TitleCursor != Cursors.Default)
                if (Enabled)
                    Cursor = (titleArea.Contains(e.Location)) ? TitleCursor : Cursors.Default;
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
                if (Enabled)
                    if (TitleContextMenuStrip != null)
                        if (titleArea.Contains(e.Location))
                            TitleContextMenuStrip.Show(this, e.Location);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            titleArea.Width = Width;
        }

        [Category("Appearance")]
        [Browsable(true)]
        public string Title { get; set; }

        [Category("Appearance")]
        [Browsable(true)]
        public Padding TitlePadding
        {
            get { return titlePadding; }
            set
            {
                titlePadding = value;
                // Paddings plus the 16-pixel icon give the strip height, which is also the height
                // of a closed panel.
                titleArea = new Rectangle(0, 0, Width, titlePadding.Top + titlePadding.Bottom + 16);
                // Only the top padding is set, to the strip height, so docked children stay below
                // the title.
                Padding = new(0, titleArea.Height, 0, 0);
            }
        }

        [Category("Behaviour")]
        [Browsable(true)]
        public ContextMenuStrip TitleContextMenuStrip { get; set; }

        [Browsable(false)]
        public bool IsOpen
        {
            get { return isOpen; }
            set
            {
                // Closing an open panel records the height to come back to, then shrinks the panel
                // to the title strip.
                bool wasOpen = isOpen;
                isOpen = value;
                if (isOpen)
                    Height = lastKnownHeight;
                else
                {
                    // Guarded so that closing a closed panel keeps the earlier saved height
                    // instead of the strip height.
                    if (wasOpen)
                        lastKnownHeight = Height;
                    Height = titleArea.Height;
                }
                Invalidate();
            }
        }

        #region Auto generated

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "CollapsiblePanel";
            ResumeLayout(false);
        }

        #endregion
    }
}
