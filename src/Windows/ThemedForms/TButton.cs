/*
 * A themed button made from one Label that fills the control; the label's events are passed to
 * CaptureEvents. The VisualState override copies one of three ButtonStyle sets (text colour, back
 * colour and image) onto the label. The styles read CurrentTheme when each button is constructed.
 * Images are supplied through IdleImage, HoverImage, ActiveImage or SetIcon and appear on the
 * label the next time a state is applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ObveTec.Windows.Forms;
using ObveTec.Drawing.Generator;

namespace ObveTec.Windows.ThemedForms
{
    public class TButton : TUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// These initializers run for each instance at construction and copy the CurrentTheme
        /// colours as they are at that moment. Later changes to the theme do not reach buttons that
        /// already exist.
        /// </summary>
        protected ButtonStyle idleStyle = new ButtonStyle()
        {
            BackColour = CurrentTheme.BackColour,
            PenColour = CurrentTheme.FontColour,
            ForeImage = null,
        };

        protected ButtonStyle hoverStyle = new ButtonStyle()
        {
            BackColour = CurrentTheme.HoverBackColour,
            PenColour = CurrentTheme.HoverFontColour,
            ForeImage = null,
        };

        protected ButtonStyle activeStyle = new ButtonStyle()
        {
            BackColour = CurrentTheme.ActiveBackColour,
            PenColour = CurrentTheme.ActiveFontColour,
            ForeImage = null,
        };



        public TButton()
        {
            InitializeComponent();

            this.defaultMargin = new Padding(10, 0, 10, 10);

            this.Name = "Button";
            // The control itself takes no tab stop; when it gets focus, OnGotFocus passes that
            // focus on to the label.
            base.TabStop = false;

            label1.ImageAlign = ContentAlignment.MiddleCenter;

            this.CaptureEvents(label1);
        }


        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            this.label1.Focus();
        }


        protected override ControlState VisualState
        {
            get
            {
                return this.controlState;
            }

            set
            {
                base.VisualState = value;

                // Hover and Active each apply their own style. Any other state applies the hover
                // style if the getter still reports Active, and the idle style otherwise.
                if (value == ControlState.Hover)
                {
                    UpdateButton(hoverStyle);
                    base.Invalidate();
                }
                else if (value == ControlState.Active)
                {
                    UpdateButton(activeStyle);
                }
                else
                {
                    UpdateButton((this.VisualState == ControlState.Active) ? hoverStyle : idleStyle);
                    base.Invalidate();
                }
            }
        }

        [Browsable(true), Category("Appearance")]
        public string LabelText
        {
            get
            {
                return UIControl.GetText(label1, false);
            }
            set
            {
                UIControl.SetText(label1, value);
            }
        }

        /// <summary>
        /// The image setters only store the image in the style. The label shows it the next time
        /// VisualState applies that style.
        /// </summary>
        [Browsable(true), Category("Appearance")]
        public Image IdleImage
        {
            get
            {
                return this.idleStyle.ForeImage;
            }
            set
            {
                this.idleStyle.ForeImage = value;
            }
        }

        [Browsable(true), Category("Appearance")]
        public Image HoverImage
        {
            get
            {
                return this.hoverStyle.ForeImage;
            }
            set
            {
                this.hoverStyle.ForeImage = value;
            }
        }

        [Browsable(true), Category("Appearance")]
        public Image ActiveImage
        {
            get
            {
                return this.activeStyle.ForeImage;
            }
            set
            {
                this.activeStyle.ForeImage = value;
            }
        }



        public void SetIcon(string name)
        {
            IdleImage = UIconGenerator.GetImage(name, 16, UIconGenerator.IconState.Idle);
            // Hover and Active share one Inverted image instance, while Idle gets its own
            // Idle-state image; both are 16 pixels.
            HoverImage = ActiveImage = UIconGenerator.GetImage(name, 16, UIconGenerator.IconState.Inverted);
        }

        /// <summary>
        /// All three values are copied to the label, including a null image, which clears any image
        /// the label was showing.
        /// </summary>
        protected void UpdateButton(ButtonStyle style)
        {
            label1.ForeColor = style.PenColour;
            label1.BackColor = style.BackColour;
            label1.Image = style.ForeImage;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "TButton";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 3, 3);
            this.Size = new System.Drawing.Size(149, 37);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Mutable holder for the look of one visual state; colours that are never set stay
        /// Transparent.
        /// </summary>
        public class ButtonStyle
        {
            public Image ForeImage { get; set; }

            public Color BackColour { get; set; } = Color.Transparent;

            public Color PenColour { get; set; } = Color.Transparent;
        }
    }
}
