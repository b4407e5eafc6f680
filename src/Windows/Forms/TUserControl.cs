using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ObveTec.Drawing;
using ObveTec.Windows.ThemedForms;

namespace ObveTec.Windows.Forms
{
    /// <summary>
    /// The states a themed control is drawn in.
    /// </summary>
    public enum ControlState
    {
        Idle,
        Hover,
        Active
    }

    /// <summary>
    /// A user control drawn with the theme's border, whose inner controls hand their mouse and key
    /// events to it.
    /// </summary>
    public class TUserControl : T1UserControl
    {
        protected ControlState controlState = ControlState.Idle;

        protected Padding defaultMargin = new Padding(3);

        protected override Padding DefaultMargin
        {
            get
            {
                return this.defaultMargin;
            }
        }

        /// <summary>
        /// Gets or sets the state the control is drawn in; a new state repaints the control.
        /// </summary>
        protected virtual ControlState VisualState
        {
            get
            {
                return this.controlState;
            }

            set
            {
                this.controlState = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the button that Enter clicks.
        /// </summary>
        public IButtonControl AcceptButton { get; set; }

        /// <summary>
        /// Closes the form that holds the control.
        /// </summary>
        public void Close()
        {
            this.FindForm()?.Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Inner controls of derived classes do not exist yet in the base constructor, so the
            // starting state is applied once the control loads.
            this.VisualState = this.controlState;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Color colour = (this.controlState == ControlState.Idle) ? CurrentTheme.BorderColour : CurrentTheme.HoverBorderColour;
            using Pen pen = new Pen(colour, CurrentTheme.BorderWidth);
            using GraphicsPath path = new Rectangoid(this.ClientRectangle, CurrentTheme.BorderRadius, CurrentTheme.BorderWidth).ToGraphicsPath();
            e.Graphics.DrawPath(pen, path);
        }

        /// <summary>
        /// Hands the mouse, click and key events of an inner control to this control.
        /// </summary>
        protected void CaptureEvents(Control child)
        {
            child.MouseEnter += (sender, e) => this.VisualState = ControlState.Hover;
            child.MouseLeave += (sender, e) => this.VisualState = ControlState.Idle;
            child.MouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.VisualState = ControlState.Active;
                }
            };
            child.MouseUp += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    this.VisualState = ControlState.Hover;
                }
            };
            child.Click += (sender, e) => this.OnClick(e);
            child.KeyDown += (sender, e) => this.OnKeyDown(e);
            child.PreviewKeyDown += (sender, e) => this.OnPreviewKeyDown(e);
        }
    }
}
