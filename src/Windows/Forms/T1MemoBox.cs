using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObveTec.Windows.Forms
{
    /// <summary>
    /// A text box that can take dropped files and follow the clipboard, adding each as a line.
    /// </summary>
    public class T1MemoBox : TextBox
    {
        /// <summary>
        /// What a drop on the box adds: nothing, or the paths of all files and folders.
        /// </summary>
        public enum MemoFileDrop
        {
            None,
            All
        }

        private readonly Timer clipboardTimer = new() { Interval = 500 };
        private string lastClipboardText;

        public T1MemoBox()
        {
            clipboardTimer.Tick += clipboardTimer_Tick;
        }

        [Category("Behavior")]
        public MemoFileDrop MemoFileDropType { get; set; }

        /// <summary>
        /// While true, text that newly appears on the clipboard is added as a line.
        /// </summary>
        [Category("Behavior")]
        public bool MonitorClipboard
        {
            get { return clipboardTimer.Enabled; }
            set
            {
                // What the clipboard holds when monitoring starts is not new.
                if (value && !clipboardTimer.Enabled)
                    lastClipboardText = Clipboard.GetText();
                clipboardTimer.Enabled = value;
            }
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (MemoFileDropType == MemoFileDrop.All && e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (MemoFileDropType == MemoFileDrop.All && e.Data.GetData(DataFormats.FileDrop) is string[] paths)
                foreach (string path in paths)
                    AddLine(path);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                clipboardTimer.Dispose();
            base.Dispose(disposing);
        }

        private void clipboardTimer_Tick(object sender, EventArgs e)
        {
            string text = Clipboard.GetText();
            if (text.Length > 0 && text != lastClipboardText)
                AddLine(text);
            lastClipboardText = text;
        }

        /// <summary>
        /// Adds the text at the end of the memo, on a line of its own.
        /// </summary>
        private void AddLine(string line)
        {
            if (TextLength > 0 && !Text.EndsWith(Environment.NewLine))
                AppendText(Environment.NewLine);
            AppendText(line);
        }
    }
}
