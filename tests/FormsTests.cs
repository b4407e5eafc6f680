/*
 * Drives the library's controls through Host, the way Windows Forms would: each control goes on a
 * shown form, its protected handlers are raised by reflection, and painting goes into a bitmap
 * whose pixels are checked. Expected colours come from CurrentTheme, which all the tests share.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObveTec.Windows.Forms;
using ObveTec.Windows.ThemedForms;
using Xunit;

public class FormsTests
{
    /// <summary>
    /// Draws row 0 into a 100 by 20 bitmap and samples (95, 2), far to the right of the short item
    /// text, so the pixel shows the row's back colour.
    /// </summary>
    private static Color DrawnRow(Control list, DrawItemState state)
    {
        using Bitmap bitmap = new Bitmap(100, 20);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            Host.Raise(list, "OnDrawItem", new DrawItemEventArgs(g, list.Font, new Rectangle(0, 0, 100, 20), 0, state));
        }
        return bitmap.GetPixel(95, 2);
    }

    [Fact]
    public void ListRowsAreDrawnInTheThemeColours()
    {
        T1ListBox list = new T1ListBox();
        T1ComboBox combo = new T1ComboBox();
        list.Items.Add("one");
        combo.Items.Add("one");
        using Form form = Host.Show(list, combo);

        foreach (Control control in new Control[] { list, combo })
        {
            // Colours are compared by ToArgb because Color equality also compares names, so a
            // named colour would not equal the same value read from a bitmap.
            Assert.Equal(CurrentTheme.BackColour.ToArgb(), DrawnRow(control, DrawItemState.None).ToArgb());
            Assert.Equal(CurrentTheme.HoverBackColour.ToArgb(), DrawnRow(control, DrawItemState.Selected).ToArgb());
        }
        // The closed combo box shows its selected value in the normal colours.
        Assert.Equal(CurrentTheme.BackColour.ToArgb(), DrawnRow(combo, DrawItemState.Selected | DrawItemState.ComboBoxEdit).ToArgb());
    }

    private static T1ListBox List(int selected, params string[] items)
    {
        T1ListBox list = new T1ListBox();
        list.Items.AddRange(items);
        list.SelectedIndex = selected;
        return list;
    }

    /// <summary>
    /// Writes the items and then the selected index: a, b, c, d with b selected reads abcd1, and no
    /// selection ends in -1.
    /// </summary>
    private static string Rows(ListBox list) => string.Concat(list.Items.Cast<string>()) + list.SelectedIndex;

    [Fact]
    public void ListKeysMoveAndRemoveTheSelectedRow()
    {
        T1ListBox list = List(1, "a", "b", "c", "d");
        using Form form = Host.Show(list);

        void Key(Keys keys, string expected)
        {
            Host.Raise(list, "OnKeyDown", new KeyEventArgs(keys));
            Assert.Equal(expected, Rows(list));
        }

        // b starts at index 1. Ctrl+Home moves it to the top and keeps it selected, and Alt+End
        // shows that Alt works as Ctrl does by sending it to the bottom.
        Key(Keys.Control | Keys.Home, "bacd0");
        Key(Keys.Alt | Keys.End, "acdb3");
        // Ctrl+Up and Alt+Down move the row one place, and the selection follows it.
        Key(Keys.Control | Keys.Up, "acbd2");
        Key(Keys.Alt | Keys.Down, "acdb3");
        // When raised straight into OnKeyDown, plain Up and Home leave the rows and the selection
        // alone.
        Key(Keys.Up, "acdb3");
        Key(Keys.Home, "acdb3");
        // Delete removes b and selects the new last row, d; Ctrl+Shift+Delete then empties the
        // list.
        Key(Keys.Delete, "acd2");
        Key(Keys.Control | Keys.Shift | Keys.Delete, "-1");

        // Without this the form takes Ctrl or Alt with Up or Down as a dialog key before OnKeyDown.
        MethodInfo isInputKey = typeof(T1ListBox).GetMethod("IsInputKey", BindingFlags.Instance | BindingFlags.NonPublic);
        Assert.Equal(new[] { true, true, false }, new[] { Keys.Control | Keys.Down, Keys.Alt | Keys.Up, Keys.Tab }.Select(keys => (bool)isInputKey.Invoke(list, new object[] { keys })));
    }

    [Fact]
    public void ListMethodsStopAtTheEndsAndNeedASelection()
    {
        T1ListBox list = List(0, "a", "b", "c");
        // At the top, MoveUp and MoveToTop change nothing; at the bottom, MoveDown and
        // MoveToBottom change nothing either.
        list.MoveUp();
        list.MoveToTop();
        Assert.Equal("abc0", Rows(list));
        list.SelectedIndex = 2;
        list.MoveDown();
        list.MoveToBottom();
        Assert.Equal("abc2", Rows(list));

        list.SelectedIndex = 1;
        list.MoveDown();
        Assert.Equal("acb2", Rows(list));
        // A copy of b is added and selected at index 3, and RemoveItem then drops that selected
        // copy.
        list.CopyItem();
        Assert.Equal("acbb3", Rows(list));
        list.RemoveItem();
        Assert.Equal("acb2", Rows(list));

        list.SelectedIndex = -1;
        list.MoveToTop();
        list.MoveUp();
        list.MoveDown();
        list.MoveToBottom();
        list.CopyItem();
        list.RemoveItem();
        Assert.Equal("acb-1", Rows(list));

        T1ListBox single = List(0, "a");
        single.RemoveItem();
        Assert.Equal("-1", Rows(single));
    }

    [Theory]
    [InlineData(typeof(TAccordionPanel))]
    [InlineData(typeof(TCollapsiblePanel))]
    public void PanelTitleClickClosesAndReopens(Type type)
    {
        // Using dynamic lets one test body set Title and TitleContextMenuStrip and read IsOpen on
        // either panel type.
        dynamic panel = Activator.CreateInstance(type);
        ContextMenuStrip menu = new ContextMenuStrip();
        menu.Items.Add("Item");
        panel.Title = "Title";
        panel.TitleContextMenuStrip = menu;
        using Form form = Host.Show(panel);
        panel.Size = new Size(300, 200);

        // A left press in the title strip closes the panel to a height of 22, and a second press
        // reopens it to 200.
        Host.Raise(panel, "OnMouseDown", Host.Mouse(MouseButtons.Left, 280, 10));
        Assert.Equal(22, panel.Height);
        Assert.False(panel.IsOpen);
        Host.Paint(panel);
        Host.Raise(panel, "OnMouseDown", Host.Mouse(MouseButtons.Left, 280, 10));
        Assert.Equal(200, panel.Height);
        Host.Paint(panel);

        // Neither a click below the strip nor the right button toggles; the right button opens the menu.
        Host.Raise(panel, "OnMouseDown", Host.Mouse(MouseButtons.Left, 10, 50));
        Host.Raise(panel, "OnMouseDown", Host.Mouse(MouseButtons.Right, 10, 10));
        Assert.True(panel.IsOpen);
        // A right release below the strip shows no menu, while a right release on the title shows
        // it.
        Host.Raise(panel, "OnMouseUp", Host.Mouse(MouseButtons.Right, 10, 50));
        Assert.False(menu.Visible);
        Host.Raise(panel, "OnMouseUp", Host.Mouse(MouseButtons.Right, 10, 10));
        Assert.True(menu.Visible);
        menu.Close();
    }

    [Fact]
    public void BorderRectangleKeepsThePenInside()
    {
        // Width 1 gives an offset of 1 / 2 = 0, so only the width and height shrink by 1; width 4
        // moves the corner in by 2 and shrinks each size by 4.
        Assert.Equal(new Rectangle(0, 0, 99, 49), T1UserControl.CalcBorderRectangle(new Rectangle(0, 0, 100, 50), 1));
        Assert.Equal(new Rectangle(12, 22, 96, 46), T1UserControl.CalcBorderRectangle(new Rectangle(10, 20, 100, 50), 4));
    }

    /// <summary>
    /// Places two 50 by 30 buttons at (40, 40) and (200, 40) in a 300 by 200 container; changes
    /// records the first button's location at each OnHasChanged.
    /// </summary>
    private static (TControlContainer, Button, Button, List<string>) Container()
    {
        TControlContainer container = new TControlContainer { Size = new Size(300, 200) };
        Button first = new Button { Location = new Point(40, 40), Size = new Size(50, 30) };
        Button second = new Button { Location = new Point(200, 40), Size = new Size(50, 30) };
        container.Controls.Add(first);
        container.Controls.Add(second);
        List<string> changes = new List<string>();
        container.OnHasChanged += (sender, e) => changes.Add(first.Location.ToString());
        return (container, first, second, changes);
    }

    [Theory]
    [InlineData(0, 52, 61)]
    [InlineData(20, 60, 60)]
    public void ContainerDragsAChildByThePointersShift(int snap, int x, int y)
    {
        var (container, child, _, changes) = Container();
        container.SnapToGridSpacing = snap;
        using Form form = Host.Show(container);

        // Pressing at (5, 5) and moving to (17, 26) shifts the child by (12, 21), taking it from
        // (40, 40) to (52, 61), or with spacing 20 to the nearest multiples, (60, 60).
        Host.Raise(child, "OnMouseDown", Host.Mouse(MouseButtons.Left, 5, 5));
        Host.Raise(child, "OnMouseMove", Host.Mouse(MouseButtons.Left, 17, 26));
        Host.Raise(child, "OnMouseUp", Host.Mouse(MouseButtons.Left, 17, 26));
        Assert.Equal(new Point(x, y), child.Location);
        // One change is raised per drag, and by then the child has reached its place.
        Assert.Equal(new Point(x, y).ToString(), changes.Single());

        // Without a press, moving over the child does nothing.
        Host.Raise(child, "OnMouseMove", Host.Mouse(MouseButtons.None, 30, 30));
        Assert.Equal(new Point(x, y), child.Location);
        container.EnableMoveableControl = false;
        Host.Raise(child, "OnMouseDown", Host.Mouse(MouseButtons.Left, 5, 5));
        Host.Raise(child, "OnMouseMove", Host.Mouse(MouseButtons.Left, 30, 30));
        Assert.Equal(new Point(x, y), child.Location);
    }

    [Fact]
    public void ContainerSurface()
    {
        var (container, first, second, changes) = Container();
        using Form form = Host.Show(container);

        // The grid tile is made on load, and the border is drawn inside the edge.
        Bitmap tile = (Bitmap)container.BackgroundImage;
        // The tile is 20 pixels square; (0, 10) lies on its left line, and (10, 10) is transparent
        // inside it.
        Assert.Equal(new Size(20, 20), tile.Size);
        Assert.Equal(container.GridLineColour.ToArgb(), tile.GetPixel(0, 10).ToArgb());
        Assert.Equal(0, tile.GetPixel(10, 10).A);
        // Column 299 is the last one of the 300-wide container, which is where the border is
        // drawn.
        Assert.Equal(SystemColors.ActiveBorder.ToArgb(), Host.Paint(container).GetPixel(299, 100).ToArgb());

        // A left drag on the surface selects until release; a right release records the pointer.
        Host.Raise(container, "OnMouseDown", Host.Mouse(MouseButtons.Left, 10, 10));
        Host.Raise(container, "OnMouseMove", Host.Mouse(MouseButtons.Left, 50, 60));
        Assert.True(container.SelectionMode);
        Host.Paint(container);
        Host.Raise(container, "OnMouseUp", Host.Mouse(MouseButtons.Left, 50, 60));
        Assert.False(container.SelectionMode);
        // The real cursor is put at the event's point, so CursorLocation reads (30, 70) whichever
        // of the two sources it takes.
        Cursor.Position = container.PointToScreen(new Point(30, 70));
        Host.Raise(container, "OnMouseUp", Host.Mouse(MouseButtons.Right, 30, 70));
        Assert.Equal(new Point(30, 70), container.CursorLocation);

        // The group's line joins the centres of its controls, straight or curved.
        container.GroupCollection = new Collection<List<Control>> { new List<Control> { first, second } };
        // The button centres are (65, 55) and (225, 55), so (145, 55), halfway between them, lies
        // on the black line.
        Assert.Equal(Color.Black.ToArgb(), Host.Paint(container).GetPixel(145, 55).ToArgb());
        container.UseCurvedLine = true;
        Assert.Equal(Color.Black.ToArgb(), Host.Paint(container).GetPixel(145, 55).ToArgb());
        // A group of one control or none has no line to draw.
        container.GroupCollection.Add(new List<Control> { first });
        container.GroupCollection.Add(new List<Control>());
        Host.Paint(container);
        container.UseCurvedLine = false;
        Host.Paint(container);

        // Shrinking pulls children back inside; adding and removing children are changes.
        container.Width = 220;
        // DoEvents lets the resize be handled before the check; the second button's right edge at
        // 250 is pulled back to 220, which puts its left at 170.
        Application.DoEvents();
        Assert.Equal(170, second.Left);
        container.RemoveControl(second);
        container.Controls.Add(new Label());
        Assert.Equal(2, changes.Count);
    }

    [Fact]
    public void ReadOnlyLogAddsTrimmedTextAndStaysAtTheEnd()
    {
        TReadOnlyRichTextBox log = new TReadOnlyRichTextBox();
        using Form form = Host.Show(log);
        Assert.True(log.ReadOnly);

        log.AddLine("  first  ");
        // AddLine trims the text and starts it on a new line, even in an empty log.
        Assert.Equal(Environment.NewLine + "first", log.Text);
        Assert.Equal(log.TextLength, log.SelectionStart);
        // AddText also trims but adds no line break, so more is joined directly to first.
        log.AddText(" more ");
        log.AddLine("second");
        Assert.Equal(Environment.NewLine + "firstmore" + Environment.NewLine + "second", log.Text);
        Assert.Equal(log.TextLength, log.SelectionStart);
    }
}
