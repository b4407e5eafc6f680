using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share the theme, the icons' resource manager and one display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Puts controls on a shown form and hands them input the way Windows Forms does: through the
/// controls' own handlers.
/// </summary>
internal static class Host
{
    public static Form Show(params Control[] controls)
    {
        Form form = new Form { ClientSize = new Size(400, 300) };
        form.Controls.AddRange(controls);
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static void Raise(Control control, string handler, EventArgs e)
    {
        control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    public static MouseEventArgs Mouse(MouseButtons button, int x, int y) => new MouseEventArgs(button, 1, x, y, 0);

    public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

    /// <summary>
    /// Paints a control into a bitmap through its own OnPaintBackground and OnPaint.
    /// </summary>
    public static Bitmap Paint(Control control)
    {
        Bitmap bitmap = new Bitmap(control.Width, control.Height);
        using Graphics g = Graphics.FromImage(bitmap);
        PaintEventArgs e = new PaintEventArgs(g, control.ClientRectangle);
        Raise(control, "OnPaintBackground", e);
        Raise(control, "OnPaint", e);
        return bitmap;
    }
}
