/*
 * Draws a panel whose title strip holds the title text and a chevron icon at its right edge. A
 * left click on the strip collapses the panel to the strip or expands it again. The TitlePadding
 * setter sizes titleArea and sets Padding so that child controls sit below the strip. IsOpen swaps
 * Height between lastKnownHeight and the strip height, and OnResize keeps the strip as wide as the
 * panel. The title is drawn with ExpandedFont while open and with Font while closed. A right click
 * released on the strip shows TitleContextMenuStrip when one is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObveTec.Drawing.Generator;

namespace ObveTec.Windows.Forms
{
    public class TAccordionPanel : UserControl
    {
        /// <summary>
        /// Hit area for clicks, the title cursor and the context menu; it spans the full width and
        /// the strip height computed in the TitlePadding setter.
        /// </summary>
        protected Rectangle titleArea;
        /// <summary>
        /// Height to return to on opening; it is saved only when an open panel closes.
        /// </summary>
        protected int lastKnownHeight;
        private IContainer components;
        private Padding titlePadding = new(3, 4, 0, 2);
        private bool isOpen = true;

        [Category("Appearance")]
        [Browsable(true)]
        public Cursor TitleCursor { get; set; } = Cursors.Default;

        public TAccordionPanel()
        {
            InitializeComponent();
            DoubleBuffered = true;
            ForeColor = Color.FromArgb(99, 105, 119);
            Margin = new(0);
            Padding = new(0);
            // Assigned after Padding is zeroed because the setter rewrites Padding; with the
            // default (3, 4, 0, 2) the strip is 4 + 2 + 16 = 22 pixels tall.
            TitlePadding = titlePadding;
            // Falls back to the control's own Font, so open and closed titles look the same until
            // ExpandedFont is set.
            if (ExpandedFont == null)
                ExpandedFont = Font;
            // Taken once here so that opening the panel before any close restores the starting
            // height.
            lastKnownHeight = Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Image image = UIconGenerator.GetImage(IsOpen ? "chevron-up" : "chevron-down", 16, UIconGenerator.IconState.Unknown);
            // Right-aligns the 16-pixel icon with 5 more pixels of margin; at Width 200 and a
            // right padding of 0 it is drawn at x = 179.
            int position = Width - TitlePadding.Right - 16 - 5;
            e.Graphics.DrawImage(image, new Point(position, TitlePadding.Top));

            // The y of Top + 8 is half of the 16-pixel icon height below the top padding.
            if (!string.IsNullOrWhiteSpace(Title))
                TextRenderer.DrawText(e.Graphics, Title, IsOpen ? ExpandedFont : Font, new Point(TitlePadding.Left, TitlePadding.Top + 8), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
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
            // TitleCursor is shown over the title only when it has been set to something other
            // than Default.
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
        public Font ExpandedFont { get; set; }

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
                // Height is both paddings plus the 16-pixel icon, and the same value becomes the
                // closed panel height.
                titleArea = new Rectangle(0, 0, Width, titlePadding.Top + titlePadding.Bottom + 16);
                // A top padding equal to the strip height keeps docked children out of the title
                // area.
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
                // Closing an open panel saves the current height first, so opening can restore it.
                // The closed height is just the title strip.
                bool wasOpen = isOpen;
                isOpen = value;
                if (isOpen)
                    Height = lastKnownHeight;
                else
                {
                    // Closing an already closed panel skips this, so the saved height is not
                    // overwritten with the strip height.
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
