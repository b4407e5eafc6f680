/*
 * Shows text that the user cannot edit, with the caret kept hidden by calling the Win32 HideCaret
 * on its handle after focus, mouse, selection, text, visibility and invalidation events. Each text
 * change moves the selection to the end and scrolls there, so the last appended text is in view.
 * Mouse wheel messages are redirected to the parent's window handle before base handling. AddLine
 * and AddText append trimmed text.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObveTec.Windows.Forms
{
    public class TReadOnlyRichTextBox : RichTextBox
    {
        /// <summary>
        /// Win32 message id for a mouse wheel turn.
        /// </summary>
        private const int WM_MOUSEWHEEL = 0x020A;

        /// <summary>
        /// Win32 call that hides the caret of the given window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int HideCaret(IntPtr hwnd);

        public TReadOnlyRichTextBox()
        {
            ReadOnly = true;
            BackColor = Color.FromKnownColor(KnownColor.Window);
            Cursor = Cursors.Arrow;
            HideSelection = true;
            WordWrap = false;
            DetectUrls = false;
            // Reading Handle here makes the window handle exist before the first call to
            // HideCaret.
            HideCaret(Handle);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            HideCaret(Handle);
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            HideCaret(Handle);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            HideCaret(Handle);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            HideCaret(Handle);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            HideCaret(Handle);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            HideCaret(Handle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HideCaret(Handle);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            HideCaret(Handle);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Skipped for empty text; otherwise the end of the text is made the selection start
            // and scrolled into view.
            if (TextLength > 0)
            {
                SelectionStart = TextLength;
                ScrollToCaret();
            }
            base.OnTextChanged(e);
            HideCaret(Handle);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            HideCaret(Handle);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEWHEEL)
                m.HWnd = Parent.Handle;

            base.WndProc(ref m);
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            HideCaret(Handle);
        }

        public void AddLine(string line)
        {
            // A line break goes before the new text, so a first call on an empty box leaves an
            // empty first line.
            Text += Environment.NewLine + line.Trim();
            HideCaret(Handle);
        }

        public void AddText(string line)
        {
            Text += line.Trim();
            HideCaret(Handle);
        }

        /// <summary>
        /// Lets callers hide the caret again after changes made outside these overrides.
        /// </summary>
        public void HideCaret()
        {
            HideCaret(Handle);
        }
    }
}
