/*
 * Builds one form holding each of the library's controls, wires their events to a read-only log
 * docked along the bottom, and runs it. Every control is created and configured first, then all
 * are added to the form in one call, and Application.Run blocks until the form closes. The button,
 * the memo box's icon, the list box's edit and changes in the container write lines to the log,
 * while the list box's add grows the list itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using ObveTec.Windows.Forms;
using ObveTec.Windows.ThemedForms;

/// <summary>
/// A host for the library: one form holding each of its controls, joined as a program joins them.
/// </summary>
internal static class Program
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment for its clipboard and drag-and-drop calls.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Form form = new Form { Text = "Themed controls", ClientSize = new Size(880, 620) };
        TReadOnlyRichTextBox log = new TReadOnlyRichTextBox { Dock = DockStyle.Bottom, Height = 110 };

        TButton button = new TButton { Location = new Point(10, 10), LabelText = "Add a line" };
        button.SetIcon("plus");
        button.Click += (sender, e) => log.AddLine("Button clicked");

        TNumericBox numericBox = new TNumericBox { Location = new Point(10, 60), Value = 5 };

        TButtonMemoBox memoBox = new TButtonMemoBox { Location = new Point(10, 110), Size = new Size(250, 150), Text = "Type here, then click the icon" };
        memoBox.SetIcon("save");
        memoBox.OnButtonClick += (sender, e) => log.AddLine(memoBox.Text);

        TCommon1ListBox listBox = new TCommon1ListBox { Location = new Point(270, 10), Size = new Size(160, 250) };
        listBox.Items.AddRange(new object[] { "First", "Second" });
        // The name is counted when the add fires: with First and Second present, the first add
        // makes Item 3 and the next makes Item 4.
        listBox.OnAdd += (sender, e) => listBox.Items.Add("Item " + (listBox.Items.Count + 1));
        // With no row selected, SelectedItem is null and the logged line is just Edit.
        listBox.OnEdit += (sender, e) => log.AddLine("Edit " + listBox.SelectedItem);

        T1ComboBox comboBox = new T1ComboBox { Location = new Point(440, 10), Width = 150 };
        comboBox.Items.AddRange(new object[] { "Red", "Green", "Blue" });
        // This is set after the items are added because index 0 must already exist; the box starts
        // on Red.
        comboBox.SelectedIndex = 0;
        T1ListBox plainList = new T1ListBox { Location = new Point(440, 45), Size = new Size(150, 100) };
        plainList.Items.AddRange(new object[] { "One", "Two", "Three", "Four" });

        // A left press on the title closes the panel down to a height of 22, and another press
        // restores its 110.
        TAccordionPanel accordion = new TAccordionPanel { Location = new Point(610, 10), Size = new Size(260, 110), Title = "Accordion", BackColor = Color.WhiteSmoke };
        accordion.Controls.Add(new Label { Text = "Click the title to close me.", Dock = DockStyle.Fill });
        TCollapsiblePanel collapsible = new TCollapsiblePanel { Location = new Point(610, 130), Size = new Size(260, 110), Title = "Collapsible", BackColor = Color.WhiteSmoke };
        collapsible.Controls.Add(new Label { Text = "Click the title to close me.", Dock = DockStyle.Fill });

        TControlContainer container = new TControlContainer { Location = new Point(10, 270), Size = new Size(860, 230), SnapToGridSpacing = 10 };
        List<Control> group = new List<Control>();
        for (int i = 0; i < 3; i++)
        {
            // Children step 260 right and 50 down, to (40, 40), (300, 90) and (560, 140), so the
            // last one's far corner at (650, 170) stays inside the 860 by 230 container.
            Label child = new Label { Text = "Drag me " + (i + 1), Location = new Point(40 + (i * 260), 40 + (i * 50)), Size = new Size(90, 30), BackColor = Color.LightSteelBlue, TextAlign = ContentAlignment.MiddleCenter };
            container.Controls.Add(child);
            group.Add(child);
        }
        container.GroupCollection = new Collection<List<Control>> { group };
        // The handler is subscribed after the three labels were added, so those additions write
        // nothing to the log.
        container.OnHasChanged += (sender, e) => log.AddLine("Moved a child");

        form.Controls.AddRange(new Control[] { button, numericBox, memoBox, listBox, comboBox, plainList, accordion, collapsible, container, log });
        Application.Run(form);
    }
}
