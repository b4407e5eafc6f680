/*
 * An integer input built from a borderless TextBox and two 18-pixel image boxes (imageBox1 plus,
 * imageBox2 minus), placed from the right edge at a fixed height. Each text change is parsed and
 * written back through Value, whose setter clamps to Minimum..Maximum, so an edit leaves an
 * in-range number in the box. The arrow keys and the two buttons step Value by one through that
 * same setter. OnLoad finishes styling and sizing, then calls OnResize to position the children.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ObveTec.Drawing;
using ObveTec.Drawing.Generator;
using ObveTec.Windows.Forms;

namespace ObveTec.Windows.ThemedForms
{
    public class TNumericBox : TUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;
        private ObveTec.Windows.Forms.TImageBox imageBox1;
        private ObveTec.Windows.Forms.TImageBox imageBox2;

        /// <summary>
        /// This padding is used only by OnResize for positioning; it is separate from the Padding
        /// set in InitializeComponent.
        /// </summary>
        protected readonly Padding defaultPadding = new Padding(6, 5, 6, 6);
        protected readonly int defaultHeight = 32;



        [Browsable(true), Category("Data")]
        public int Minimum { get; set; } = 1;

        [Browsable(true), Category("Data")]
        public int Maximum { get; set; } = 100;


        public TNumericBox()
        {
            this.InitializeComponent();

            textBox1.TextChanged += textBox1_TextChanged;
            textBox1.PreviewKeyDown += textBox1_PreviewKeyDown;

            this.imageBox1.MouseClick += button1_MouseClick;
            this.imageBox2.MouseClick += button2_MouseClick;
        }
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            this.Font = new Font(this.Font, FontStyle.Regular);
            base.TabStop = false;

            // This goes through the Height override below, which always stores defaultHeight
            // whatever value is assigned.
            this.Height = defaultHeight;

            textBox1.Font = this.Font;
            textBox1.Cursor = Cursors.Default;
            textBox1.BorderStyle = BorderStyle.None;
            textBox1.HideSelection = false;
            // The text box gets its preferred height before OnResize centres it using that height.
            textBox1.Height = textBox1.PreferredHeight;

            this.CaptureEvents(textBox1);

            // The buttons are sized before OnResize runs, because their widths are subtracted
            // there.
            this.imageBox1.Width = imageBox1.Height = 18;
            this.imageBox2.Width = imageBox2.Height = 18;

            this.CaptureEvents(imageBox1);
            this.CaptureEvents(imageBox2);

            this.imageBox2.SetIcon("minus", false);
            this.imageBox1.SetIcon("plus", false);

            // Runs layout once now that the child sizes are final; later layout happens on each
            // resize.
            this.OnResize(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            textBox1.Left = defaultPadding.Left;
            // Example at width 128: the text box is 128 - 12 - 18 - 18 - 1 = 79 wide. The minus
            // button sits at 128 - 6 - 18 - 18 = 86 and the plus button at 128 - 6 - 18 = 104.
            textBox1.Width = this.Width - this.defaultPadding.Horizontal - this.imageBox1.Width - this.imageBox2.Width - 1;
            textBox1.Top = CalcHalf(this.Height - textBox1.Height);

            imageBox2.Left = this.Width - defaultPadding.Right - this.imageBox1.Width - this.imageBox2.Width;
            imageBox2.Top = CalcHalf(this.Height - this.imageBox2.Height);

            imageBox1.Left = this.Width - this.defaultPadding.Right - this.imageBox1.Width;
            imageBox1.Top = CalcHalf(this.Height - this.imageBox1.Height);

            this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            this.textBox1.Focus();
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Ctrl+Enter steps up by one, the same as a left click on the plus button.
                    // Plain Enter clicks AcceptButton when one is set, and Enter with Shift or Alt
                    // does nothing.
                    if (e.Control)
                    {
                        this.button1_MouseClick(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    }
                    else
                    {
                        if (!e.Control && !e.Shift && !e.Alt)
                        {
                            if (this.AcceptButton != null)
                            {
                                this.AcceptButton.PerformClick();
                            }
                        }
                    }
                    break;
                case Keys.Escape:
                    // Only Escape with no modifier keys calls Close.
                    if (!e.Control && !e.Shift && !e.Alt)
                    {
                        this.Close();
                    }
                    break;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                base.Height = this.defaultHeight;
            }
        }

        [Browsable(true), Category("Data")]
        public int Value
        {
            get
            {
                // Unparsable text, including an empty box, reads as Minimum. The getter does not
                // clamp; TextChanged keeps the text in range.
                if (!int.TryParse(this.textBox1.Text, out int res))
                {
                    res = this.Minimum;
                }
                return res;
            }
            set
            {
                // Minimum is applied before Maximum, so with 1 and 100 a value of 0 becomes 1 and
                // 250 becomes 100. If Minimum exceeded Maximum, the result would be Maximum.
                if (value < this.Minimum)
                {
                    value = this.Minimum;
                }
                if (value > this.Maximum)
                {
                    value = this.Maximum;
                }
                this.textBox1.Text = value.ToString();
            }
        }

        public void SetTooltipText(ToolTip toolTip, string text)
        {
            toolTip.SetToolTip(this.textBox1, text);
        }


        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Writing back through Value replaces non-numeric or out-of-range text; for example,
            // typing "abc" turns the text into the Minimum.
            if (!int.TryParse(this.textBox1.Text, out int res))
            {
                res = Minimum;
            }
            this.Value = res;
        }

        private void textBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Up adds one and Ctrl+Up jumps to Maximum; Down does the same toward Minimum. The
            // increment reads Value and then writes it, so at Maximum the setter clamps it back
            // and the value stays where it is.
            if (e.KeyCode == Keys.Up)
            {
                e.IsInputKey = false;
                if (e.Control)
                {
                    this.Value = this.Maximum;
                }
                else
                {
                    ++this.Value;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.IsInputKey = false;
                if (e.Control)
                {
                    this.Value = this.Minimum;
                }
                else
                {
                    --this.Value;
                }
            }
        }

        /// <summary>
        /// Only left clicks step the value, and the step goes through the clamping setter, so it
        /// stops at Minimum.
        /// </summary>
        private void button2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                --this.Value;
            }
        }

        private void button1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ++this.Value;
            }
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.imageBox1 = new ObveTec.Windows.Forms.TImageBox();
            this.imageBox2 = new ObveTec.Windows.Forms.TImageBox();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.HideSelection = false;
            this.textBox1.Location = new System.Drawing.Point(7, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(68, 16);
            this.textBox1.TabIndex = 0;
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BackColorHover = System.Drawing.Color.Transparent;
            this.imageBox1.BackColorNormal = System.Drawing.Color.Transparent;
            this.imageBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imageBox1.ErrorImage = null;
            this.imageBox1.HoverImage = null;
            this.imageBox1.Image = null;
            this.imageBox1.ImageHover = null;
            this.imageBox1.ImageNormal = null;
            this.imageBox1.InitialImage = null;
            this.imageBox1.Location = new System.Drawing.Point(107, 4);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.NormalImage = null;
            this.imageBox1.Size = new System.Drawing.Size(18, 18);
            this.imageBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imageBox1.TabIndex = 1;
            this.imageBox1.TabStop = false;
            // 
            // imageBox2
            // 
            this.imageBox2.BackColor = System.Drawing.Color.Transparent;
            this.imageBox2.BackColorHover = System.Drawing.Color.Transparent;
            this.imageBox2.BackColorNormal = System.Drawing.Color.Transparent;
            this.imageBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imageBox2.ErrorImage = null;
            this.imageBox2.HoverImage = null;
            this.imageBox2.Image = null;
            this.imageBox2.ImageHover = null;
            this.imageBox2.ImageNormal = null;
            this.imageBox2.InitialImage = null;
            this.imageBox2.Location = new System.Drawing.Point(89, 4);
            this.imageBox2.Name = "imageBox2";
            this.imageBox2.NormalImage = null;
            this.imageBox2.Size = new System.Drawing.Size(18, 18);
            this.imageBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imageBox2.TabIndex = 2;
            this.imageBox2.TabStop = false;
            // 
            // TNumericBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.imageBox2);
            this.Controls.Add(this.imageBox1);
            this.Controls.Add(this.textBox1);
            this.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.Name = "TNumericBox2";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 3, 3);
            this.Size = new System.Drawing.Size(128, 32);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
