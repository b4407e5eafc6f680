/*
 * Drives themed WinForms controls with simulated input and checks their state: TButton hover
 * colours, TNumericBox limits and keys, TButtonMemoBox button, menu, clipboard and drop handling,
 * and TCommon1ListBox add, edit and remove routes. Each test builds a control and shows it on a
 * form through Host. It fetches inner controls by name with Host.Field and passes On… method names
 * to Host.Raise to simulate input. Counters incremented by event handlers let a test check how
 * many of several input routes fire an event. Escape cases end with the form disposed, and the
 * using declaration disposes it in every other case.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObveTec.Windows.Forms;
using ObveTec.Windows.ThemedForms;
using Xunit;

public class ThemedFormsTests
{
    private static KeyEventArgs Key(Keys keys) => new KeyEventArgs(keys);

    private static PreviewKeyDownEventArgs Preview(Keys keys) => new PreviewKeyDownEventArgs(keys);

    /// <summary>
    /// Takes the pixel one in from the left edge at half height of the rendered control as the
    /// border colour.
    /// </summary>
    private static Color Border(Control control) => Host.Paint(control).GetPixel(1, control.Height / 2);

    [Fact]
    public void ButtonFollowsTheMouseOverItsLabel()
    {
        TButton button = new TButton { LabelText = "Go" };
        int clicks = 0;
        button.Click += (sender, e) => clicks++;
        using Form form = Host.Show(button);
        Label label = Host.Field<Label>(button, "label1");

        Assert.Equal("Go", label.Text);
        Assert.Equal(CurrentTheme.BackColour, label.BackColor);
        // Color equality also compares whether a colour is named, so a named colour and an
        // ARGB-built one of the same value differ; ToArgb compares the values only.
        Assert.Equal(CurrentTheme.BorderColour.ToArgb(), Border(button).ToArgb());

        // Entering, pressing, releasing, clicking and leaving the label takes it through hover,
        // active and back to normal colours. The click on the label must reach the button's Click
        // exactly once.
        Host.Raise(label, "OnMouseEnter", EventArgs.Empty);
        Assert.Equal(CurrentTheme.HoverBackColour, label.BackColor);
        Assert.Equal(CurrentTheme.HoverFontColour, label.ForeColor);
        Assert.Equal(CurrentTheme.HoverBorderColour.ToArgb(), Border(button).ToArgb());
        Host.Raise(label, "OnMouseDown", Host.Mouse(MouseButtons.Left, 5, 5));
        Assert.Equal(CurrentTheme.ActiveBackColour, label.BackColor);
        Host.Raise(label, "OnMouseUp", Host.Mouse(MouseButtons.Left, 5, 5));
        Host.Raise(label, "OnClick", EventArgs.Empty);
        Assert.Equal(1, clicks);
        Host.Raise(label, "OnMouseLeave", EventArgs.Empty);
        Assert.Equal(CurrentTheme.BackColour, label.BackColor);

        button.SetIcon("plus");
        Assert.NotNull(button.IdleImage);
        // After SetIcon, the hover and active images are the same object.
        Assert.Same(button.HoverImage, button.ActiveImage);
        button.LabelText = "Stop";
        Assert.Equal("Stop", button.LabelText);
    }

    [Fact]
    public void NumericBoxKeepsItsValueWithinTheLimits()
    {
        TNumericBox box = new TNumericBox();
        Button accept = new Button();
        int accepted = 0;
        accept.Click += (sender, e) => accepted++;
        box.AcceptButton = accept;
        using Form form = Host.Show(box);
        TextBox text = Host.Field<TextBox>(box, "textBox1");
        TImageBox plus = Host.Field<TImageBox>(box, "imageBox1");
        TImageBox minus = Host.Field<TImageBox>(box, "imageBox2");

        // The default range is 1 to 100, and out-of-range values clamp to the nearest limit.
        box.Value = 500;
        Assert.Equal(100, box.Value);
        box.Value = -3;
        Assert.Equal(1, box.Value);
        // Text edits are normalised at once: a value over the limit shows "100", and non-numeric
        // or empty text shows "1".
        text.Text = "250";
        Assert.Equal("100", text.Text);
        text.Text = "abc";
        Assert.Equal("1", text.Text);
        text.Text = "";
        Assert.Equal("1", text.Text);

        // Minus at the lower limit leaves the value at 1. Only the left click steps plus, so a
        // left click then a right click gives 2.
        Host.Raise(minus, "OnMouseClick", Host.Mouse(MouseButtons.Left, 5, 5));
        Assert.Equal(1, box.Value);
        Host.Raise(plus, "OnMouseClick", Host.Mouse(MouseButtons.Left, 5, 5));
        Host.Raise(plus, "OnMouseClick", Host.Mouse(MouseButtons.Right, 5, 5));
        Assert.Equal(2, box.Value);
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Up));
        Assert.Equal(3, box.Value);
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Down));
        Assert.Equal(2, box.Value);
        // Ctrl+Up jumps to the maximum, and plus at 100 stays there.
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Control | Keys.Up));
        Assert.Equal(100, box.Value);
        Host.Raise(plus, "OnMouseClick", Host.Mouse(MouseButtons.Left, 5, 5));
        Assert.Equal(100, box.Value);
        // Only the state after both Ctrl keys is checked.
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Control | Keys.Down));
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Control | Keys.Enter));
        Assert.Equal(2, box.Value);

        // Shift+Enter must not click AcceptButton, while plain Enter clicks it once.
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Shift | Keys.Enter));
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Enter));
        Assert.Equal(1, accepted);
        // Shift+Escape leaves the form open, and plain Escape disposes it.
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Shift | Keys.Escape));
        Assert.False(form.IsDisposed);
        Host.Raise(text, "OnPreviewKeyDown", Preview(Keys.Escape));
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void MemoBoxButtonKeysAndMenu()
    {
        TButtonMemoBox box = new TButtonMemoBox();
        int clicks = 0;
        box.OnButtonClick += (sender, e) => clicks++;
        using Form form = Host.Show(box);

        // Text returns the memo content trimmed, while MemoBox.Text keeps the spaces.
        box.Text = " memo ";
        Assert.Equal(" memo ", box.MemoBox.Text);
        Assert.Equal("memo", box.Text);

        // Two of these four inputs count as button clicks; the test checks only the total.
        Host.Raise(box.ImageBox, "OnMouseClick", Host.Mouse(MouseButtons.Left, 5, 5));
        Host.Raise(box.ImageBox, "OnMouseClick", Host.Mouse(MouseButtons.Right, 5, 5));
        Host.Raise(box.MemoBox, "OnPreviewKeyDown", Preview(Keys.Control | Keys.Enter));
        Host.Raise(box.MemoBox, "OnPreviewKeyDown", Preview(Keys.Enter));
        Assert.Equal(2, clicks);

        box.SetIcon("save");
        Image normal = box.NormalImage;
        Assert.NotNull(normal);
        Assert.NotNull(box.HighlightImage);
        // Assigning null is ignored, so the earlier image stays.
        box.NormalImage = null;
        Assert.Same(normal, box.NormalImage);

        ToolStripItemCollection menu = box.ImageBox.ContextMenuStrip.Items;
        // The first menu item toggles word wrap: wrapped text gets only a vertical scroll bar, and
        // unwrapped text gets both.
        menu[0].PerformClick();
        Assert.True(box.MemoBox.WordWrap);
        Assert.Equal(ScrollBars.Vertical, box.MemoBox.ScrollBars);
        menu[0].PerformClick();
        Assert.False(box.MemoBox.WordWrap);
        Assert.Equal(ScrollBars.Both, box.MemoBox.ScrollBars);
    }

    [Fact]
    public void MemoBoxTakesTheClipboardAndDroppedFiles()
    {
        TButtonMemoBox box = new TButtonMemoBox();
        using Form form = Host.Show(box);
        // The clipboard already holds "before" when monitoring starts, and the text later being
        // exactly "copied" shows it is not taken at switch-on.
        Clipboard.SetText("before");
        box.ImageBox.ContextMenuStrip.Items[2].PerformClick();
        Assert.True(box.MemoBox.MonitorClipboard);

        Clipboard.SetText("copied");
        // Clipboard changes arrive through the message loop, so the test pumps DoEvents until the
        // text changes or five seconds pass.
        DateTime end = DateTime.Now.AddSeconds(5);
        while (box.Text != "copied" && DateTime.Now < end)
        {
            Application.DoEvents();
        }
        Assert.Equal("copied", box.Text);
        box.ImageBox.ContextMenuStrip.Items[2].PerformClick();
        Assert.False(box.MemoBox.MonitorClipboard);

        DataObject files = new DataObject(DataFormats.FileDrop, new[] { "/tmp/a.txt", "/tmp/folder" });
        // The event starts with Effect None, so DragEnter must itself set Copy for a file drop.
        DragEventArgs drop = new DragEventArgs(files, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
        Host.Raise(box.MemoBox, "OnDragEnter", drop);
        Assert.Equal(DragDropEffects.Copy, drop.Effect);
        Host.Raise(box.MemoBox, "OnDragDrop", drop);
        // Dropped paths are appended after the existing text, each on its own line.
        Assert.Equal(string.Join(Environment.NewLine, "copied", "/tmp/a.txt", "/tmp/folder"), box.Text);

        box.MemoFileDropType = T1MemoBox.MemoFileDrop.None;
        Host.Raise(box.MemoBox, "OnDragDrop", drop);
        Assert.EndsWith("/tmp/folder", box.Text);
    }

    [Fact]
    public void CommonListBoxAddsEditsAndRemoves()
    {
        TCommon1ListBox box = new TCommon1ListBox();
        Button accept = new Button();
        int adds = 0, edits = 0, accepted = 0;
        box.OnAdd += (sender, e) => adds++;
        box.OnEdit += (sender, e) => edits++;
        accept.Click += (sender, e) => accepted++;
        box.AcceptButton = accept;
        using Form form = Host.Show(box);
        box.Items.AddRange(new object[] { "a", "b", "c" });
        T1ListBox list = box.ListBox;
        ToolStripItemCollection menu = list.ContextMenuStrip.Items;
        TImageBox plus = Host.Field<TImageBox>(box, "imageBox1");
        TImageBox pen = Host.Field<TImageBox>(box, "imageBox2");
        TImageBox minus = Host.Field<TImageBox>(box, "imageBox6");

        // The menu texts carry & access-key markers.
        Assert.Equal(new[] { "&Add", "&Edit", "&Remove" }, new[] { menu[0].Text, menu[1].Text, menu[2].Text });
        // A plus click, Insert and the first menu item each raise OnAdd, which gives 3.
        Host.Raise(plus, "OnMouseClick", Host.Mouse(MouseButtons.Left, 5, 5));
        Host.Raise(list, "OnKeyDown", Key(Keys.Insert));
        menu[0].PerformClick();
        Assert.Equal(3, adds);

        // Runs every edit route: a pen click, F2, a double-click and the Edit menu item.
        void Edit()
        {
            Host.Raise(pen, "OnMouseClick", Host.Mouse(MouseButtons.Left, 5, 5));
            Host.Raise(list, "OnKeyDown", Key(Keys.F2));
            Host.Raise(list, "OnMouseDoubleClick", Host.Mouse(MouseButtons.Left, 5, 5));
            menu[1].PerformClick();
        }
        Edit();
        // With nothing selected, none of the four routes raises OnEdit; once "b" is selected, all
        // four do.
        Assert.Equal(0, edits);
        box.SelectedIndex = 1;
        Assert.Equal("b", box.SelectedItem);
        Edit();
        Assert.Equal(4, edits);

        // Minus removes the selected "b".
        Host.Raise(minus, "OnMouseClick", Host.Mouse(MouseButtons.Left, 5, 5));
        Assert.Equal(new[] { "a", "c" }, box.Items.Cast<string>());
        // Remove from the menu takes one more item, leaving "a" selected at index 0.
        menu[2].PerformClick();
        Assert.Equal("a", Assert.Single(box.Items));
        Assert.Equal(0, box.SelectedIndex);

        // Enter clicks AcceptButton, and Escape closes the form.
        Host.Raise(list, "OnKeyDown", Key(Keys.Enter));
        Assert.Equal(1, accepted);
        Host.Raise(list, "OnKeyDown", Key(Keys.Escape));
        Assert.True(form.IsDisposed);
    }
}
