namespace ObveTec.Windows.ThemedForms
{
    partial class TCommon1ListBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBox1 = new ObveTec.Windows.Forms.T1ListBox();
            this.imageBox1 = new ObveTec.Windows.Forms.TImageBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageBox2 = new ObveTec.Windows.Forms.TImageBox();
            this.imageBox6 = new ObveTec.Windows.Forms.TImageBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox6)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.listBox1.BackColor = System.Drawing.SystemColors.Window;
            this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 15;
            this.listBox1.Location = new System.Drawing.Point(28, 4);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(98, 214);
            this.listBox1.TabIndex = 0;
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BackColorHover = System.Drawing.Color.Transparent;
            this.imageBox1.BackColorNormal = System.Drawing.Color.Transparent;
            this.imageBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageBox1.ErrorImage = null;
            this.imageBox1.HoverImage = null;
            this.imageBox1.Image = null;
            this.imageBox1.ImageHover = null;
            this.imageBox1.ImageNormal = null;
            this.imageBox1.InitialImage = null;
            this.imageBox1.Location = new System.Drawing.Point(4, 4);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.NormalImage = null;
            this.imageBox1.Size = new System.Drawing.Size(18, 18);
            this.imageBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imageBox1.TabIndex = 2;
            this.imageBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.imageBox1, "Add");
            // 
            // imageBox2
            // 
            this.imageBox2.BackColor = System.Drawing.Color.Transparent;
            this.imageBox2.BackColorHover = System.Drawing.Color.Transparent;
            this.imageBox2.BackColorNormal = System.Drawing.Color.Transparent;
            this.imageBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageBox2.ErrorImage = null;
            this.imageBox2.HoverImage = null;
            this.imageBox2.Image = null;
            this.imageBox2.ImageHover = null;
            this.imageBox2.ImageNormal = null;
            this.imageBox2.InitialImage = null;
            this.imageBox2.Location = new System.Drawing.Point(4, 24);
            this.imageBox2.Name = "imageBox2";
            this.imageBox2.NormalImage = null;
            this.imageBox2.Size = new System.Drawing.Size(18, 18);
            this.imageBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imageBox2.TabIndex = 7;
            this.imageBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.imageBox2, "Edit");
            // 
            // imageBox6
            // 
            this.imageBox6.BackColor = System.Drawing.Color.Transparent;
            this.imageBox6.BackColorHover = System.Drawing.Color.Transparent;
            this.imageBox6.BackColorNormal = System.Drawing.Color.Transparent;
            this.imageBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageBox6.ErrorImage = null;
            this.imageBox6.HoverImage = null;
            this.imageBox6.Image = null;
            this.imageBox6.ImageHover = null;
            this.imageBox6.ImageNormal = null;
            this.imageBox6.InitialImage = null;
            this.imageBox6.Location = new System.Drawing.Point(4, 44);
            this.imageBox6.Name = "imageBox6";
            this.imageBox6.NormalImage = null;
            this.imageBox6.Size = new System.Drawing.Size(18, 18);
            this.imageBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imageBox6.TabIndex = 8;
            this.imageBox6.TabStop = false;
            this.toolTip1.SetToolTip(this.imageBox6, "Remove");
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.addItemToolStripMenuItem,
                this.editToolStripMenuItem,
                this.removeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(118, 70);
            // 
            // addItemToolStripMenuItem
            // 
            this.addItemToolStripMenuItem.Name = "addItemToolStripMenuItem";
            this.addItemToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.addItemToolStripMenuItem.Text = "&Add";
            this.addItemToolStripMenuItem.Click += new System.EventHandler(this.addItemToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.removeToolStripMenuItem.Text = "&Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // TCommon1ListBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.imageBox6);
            this.Controls.Add(this.imageBox2);
            this.Controls.Add(this.imageBox1);
            this.Controls.Add(this.listBox1);
            this.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.Name = "TCommon1ListBox";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 3, 3);
            this.Size = new System.Drawing.Size(128, 225);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox6)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ObveTec.Windows.Forms.T1ListBox listBox1;
        private ObveTec.Windows.Forms.TImageBox imageBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private ObveTec.Windows.Forms.TImageBox imageBox2;
        private ObveTec.Windows.Forms.TImageBox imageBox6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
    }
}
