namespace ObveTec.Windows.ThemedForms
{
    partial class TButtonMemoBox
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
            this.textBox1 = new ObveTec.Windows.Forms.T1MemoBox();
            this.imageBox1 = new ObveTec.Windows.Forms.TImageBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.wordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.monitorClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.AllowDrop = true;
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.HideSelection = false;
            this.textBox1.Location = new System.Drawing.Point(28, 4);
            this.textBox1.MaxLength = int.MaxValue;
            this.textBox1.MemoFileDropType = ObveTec.Windows.Forms.T1MemoBox.MemoFileDrop.All;
            this.textBox1.MonitorClipboard = false;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(284, 281);
            this.textBox1.TabIndex = 0;
            this.textBox1.WordWrap = false;
            // 
            // imageBox1
            // 
            this.imageBox1.BackColor = System.Drawing.Color.Transparent;
            this.imageBox1.BackColorHover = System.Drawing.Color.Transparent;
            this.imageBox1.BackColorNormal = System.Drawing.Color.Transparent;
            this.imageBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imageBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.imageBox1.ErrorImage = null;
            this.imageBox1.HoverImage = null;
            this.imageBox1.Image = null;
            this.imageBox1.ImageHover = null;
            this.imageBox1.ImageNormal = null;
            this.imageBox1.InitialImage = null;
            this.imageBox1.Location = new System.Drawing.Point(4, 7);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.NormalImage = null;
            this.imageBox1.Size = new System.Drawing.Size(18, 18);
            this.imageBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imageBox1.TabIndex = 1;
            this.imageBox1.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.wordWrapToolStripMenuItem,
                this.toolStripMenuItem1,
                this.monitorClipboardToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 76);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // wordWrapToolStripMenuItem
            // 
            this.wordWrapToolStripMenuItem.Name = "wordWrapToolStripMenuItem";
            this.wordWrapToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.wordWrapToolStripMenuItem.Text = "&Word Wrap";
            this.wordWrapToolStripMenuItem.Click += new System.EventHandler(this.wordWrapToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
            // 
            // monitorClipboardToolStripMenuItem
            // 
            this.monitorClipboardToolStripMenuItem.Name = "monitorClipboardToolStripMenuItem";
            this.monitorClipboardToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.monitorClipboardToolStripMenuItem.Text = "Monitor &Clipboard";
            this.monitorClipboardToolStripMenuItem.Click += new System.EventHandler(this.monitorClipboardToolStripMenuItem_Click);
            // 
            // TButtonMemoBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.imageBox1);
            this.Controls.Add(this.textBox1);
            this.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.Name = "TButtonMemoBox";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 3, 3);
            this.Size = new System.Drawing.Size(315, 288);
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ObveTec.Windows.Forms.T1MemoBox textBox1;
        private ObveTec.Windows.Forms.TImageBox imageBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem wordWrapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem monitorClipboardToolStripMenuItem;
    }
}
