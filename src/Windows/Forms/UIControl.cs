using System;
using System.Windows.Forms;

namespace ObveTec.Windows.Forms
{
    /// <summary>
    /// Reads and writes the text of a control from any thread.
    /// </summary>
    public static class UIControl
    {
        /// <summary>
        /// Gets the text of a control, trimmed unless trim is false.
        /// </summary>
        public static string GetText(this Control control, bool trim = true)
        {
            if (control.InvokeRequired)
            {
                return (string)control.Invoke(new Func<string>(() => control.GetText(trim)));
            }

            return trim ? control.Text.Trim() : control.Text;
        }

        /// <summary>
        /// Sets the text of a control.
        /// </summary>
        public static void SetText(this Control control, string text)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(new Action(() => control.SetText(text)));
            }
            else
            {
                control.Text = text;
            }
        }
    }
}
