/*
 * Tests the main window, where a user picks data fields and separators into a list, orders it,
 * sets date formats, and saves, loads or clears it. Each test gets a fresh window and adds what it
 * needs through Ui, which selects list items, clicks buttons and answers dialogs as they open.
 * Items of the chosen list expose SelectedFormat, read through Ui.Formats. A linked field's date
 * format shows as a code such as (D2), while plain fields and separators show N. Saved lists are
 * XML files with Field elements, carrying name and format attributes, under SelectedFields.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace EasyFormatConfig.Tests
{
    public class MainWindowTests : IDisposable
    {
        private readonly frmMain form = Ui.OpenMain();

        public void Dispose()
        {
            form.Dispose();
        }

        private CheckBox ShowAll
        {
            // The Show All Separators box is private to the window, so it is reached by
            // reflection.
            get { return Ui.Field<CheckBox>(form, "chkShowAll"); }
        }

        [Fact]
        public void StartListsDataFieldsAndShownSeparators()
        {
            // Ten data fields are listed from the start, with Passenger Name first. Only three
            // separators are listed until Show All is checked.
            Assert.Equal(10, form.lstAvailableFields.Items.Count);
            Assert.Equal("Passenger Name", Ui.Texts(form.lstAvailableFields)[0]);
            Assert.Equal(new[] { "Space", "Comma", "Hyphen" }, Ui.Texts(form.lstMultiSeparators));
        }

        [Fact]
        public void LinkedFieldListsItsFormatsAndPlainFieldNone()
        {
            // Selecting a linked field fills the format list with its date formats, and selecting
            // a plain field empties it.
            Ui.Select(form.lstAvailableFields, "Date of Flight");
            Assert.Equal(new[] { "DD/MM/YYYY", "MM/DD/YYYY", "Julian Day" }, Ui.Texts(form.lstDateFormat));

            Ui.Select(form.lstAvailableFields, "Passenger Name");
            Assert.Empty(Ui.Texts(form.lstDateFormat));
        }

        [Fact]
        public void AddTakesFieldWithOrWithoutFormatAndSeparator()
        {
            // The format is picked after the field, because the format list only fills once its
            // field is selected.
            Ui.AddField(form, "Date of Flight", "MM/DD/YYYY");
            Ui.Select(form.lstAvailableFields, "Seat Number");
            // Double-clicking an available field adds it without a format.
            Ui.Raise(form.lstAvailableFields, "OnDoubleClick", EventArgs.Empty);
            Ui.AddSeparator(form, "Comma");

            Assert.Equal(new[] { "Date of Flight", "Seat Number", "Comma" }, Ui.Texts(form.lstDataFormat));
            // MM/DD/YYYY is stored as (D2). The field added by double-click and the separator both
            // get N.
            Assert.Equal(new[] { "(D2)", "N", "N" }, Ui.Formats(form.lstDataFormat));
            // Generate Barcode is expected to be enabled once the list has items.
            Assert.True(form.cmdGenPDFPrgBarcode.Enabled);
        }

        [Fact]
        public void RemoveDropsSelectedItemAndSelectsTheNext()
        {
            Ui.AddField(form, "Carrier");
            Ui.AddField(form, "Flight Number");
            Ui.AddField(form, "Compartment");
            form.lstDataFormat.SelectedIndex = 1;

            // Removing the middle item of three leaves the selection at index 1, which now holds
            // the item that followed.
            form.btnRemove.PerformClick();

            Assert.Equal(new[] { "Carrier", "Compartment" }, Ui.Texts(form.lstDataFormat));
            Assert.Equal(1, form.lstDataFormat.SelectedIndex);

            // The second click removes Compartment, the item that kept selection pointed at.
            form.btnRemove.PerformClick();
            Assert.Equal(new[] { "Carrier" }, Ui.Texts(form.lstDataFormat));

            // Declining Clear All while a data field is picked leaves Remove enabled with nothing selected.
            Ui.Select(form.lstAvailableFields, "Carrier");
            Ui.Run(form.cmdClearAll.PerformClick, Ui.Reply(DialogResult.No));
            Assert.True(form.btnRemove.Enabled);
            // With nothing selected, Remove leaves the list unchanged.
            form.btnRemove.PerformClick();
            Assert.Equal(new[] { "Carrier" }, Ui.Texts(form.lstDataFormat));
        }

        [Fact]
        public void MoveUpAndDownReorderAndFollowTheEnds()
        {
            Ui.AddField(form, "Carrier");
            Ui.AddField(form, "Flight Number");
            Ui.AddField(form, "Compartment");
            // The last added item ends up selected, so Down starts disabled at the bottom.
            Assert.False(form.cmdDOWN.Enabled);

            // Up moves the selected item one place and the selection moves with it. After two
            // moves the item is at the top and Up is turned off.
            form.cmdUP.PerformClick();
            Assert.Equal(new[] { "Carrier", "Compartment", "Flight Number" }, Ui.Texts(form.lstDataFormat));
            form.cmdUP.PerformClick();
            Assert.Equal(new[] { "Compartment", "Carrier", "Flight Number" }, Ui.Texts(form.lstDataFormat));
            Assert.False(form.cmdUP.Enabled);

            // Down moves the item back to index 1, and the selection follows it.
            form.cmdDOWN.PerformClick();
            Assert.Equal(new[] { "Carrier", "Compartment", "Flight Number" }, Ui.Texts(form.lstDataFormat));
            Assert.Equal(1, form.lstDataFormat.SelectedIndex);
        }

        [Fact]
        public void ClearAllEmptiesOnYesAndKeepsOnNo()
        {
            Ui.AddField(form, "Carrier");

            // Run returns the question's text, and answering No leaves the one item in place.
            var shown = Ui.Run(form.cmdClearAll.PerformClick, Ui.Reply(DialogResult.No));
            Assert.Equal(new[] { "Are you sure you want to clear all selected field(s)?" }, shown);
            Assert.Single(Ui.Texts(form.lstDataFormat));

            // Yes empties the list, and Clear All is turned off because nothing is left to clear.
            Ui.Run(form.cmdClearAll.PerformClick, Ui.Reply(DialogResult.Yes));
            Assert.Empty(Ui.Texts(form.lstDataFormat));
            Assert.False(form.cmdClearAll.Enabled);
        }

        [Fact]
        public void SelectedItemShowsChangesAndResetsItsFormat()
        {
            Ui.AddField(form, "Date of Flight", "DD/MM/YYYY");
            Ui.AddField(form, "Carrier");

            // Selecting an item of the chosen list shows its stored format in the format list.
            form.lstDataFormat.SelectedIndex = 0;
            Assert.Equal("DD/MM/YYYY", form.lstDateFormat.Text);

            // Picking another format rewrites that item's format, here Julian Day as (D3), and
            // leaves the other item at N.
            Ui.Select(form.lstDateFormat, "Julian Day");
            Assert.Equal(new[] { "(D3)", "N" }, Ui.Formats(form.lstDataFormat));

            // Double-clicking the format list resets the item to N and clears the format
            // selection.
            Ui.Raise(form.lstDateFormat, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(new[] { "N", "N" }, Ui.Formats(form.lstDataFormat));
            Assert.Equal(-1, form.lstDateFormat.SelectedIndex);
        }

        [Fact]
        public void ShowAllSeparatorsAddsTheHiddenOnesAndTakesThemAway()
        {
            // Checking the box adds Slash and Semicolon after the three default separators, and
            // unchecking it takes them away again.
            ShowAll.Checked = true;
            Assert.Equal(new[] { "Space", "Comma", "Hyphen", "Slash", "Semicolon" }, Ui.Texts(form.lstMultiSeparators));

            ShowAll.Checked = false;
            Assert.Equal(new[] { "Space", "Comma", "Hyphen" }, Ui.Texts(form.lstMultiSeparators));
        }

        [Fact]
        public void SaveWritesNamesAndFormatsOnlyToXmlFiles()
        {
            Ui.AddField(form, "Date of Flight", "MM/DD/YYYY");
            Ui.AddSeparator(form, "Comma");
            string folder = Ui.NewFolder();

            Ui.Run(form.btnSave.PerformClick, Ui.FileName(Path.Combine(folder, "list.xml")));
            // Each Field element holds the item's shown name and its format code.
            var fields = XDocument.Load(Path.Combine(folder, "list.xml")).Root.Element("SelectedFields").Elements("Field");
            Assert.Equal(new[] { "Date of Flight (D2)", "Comma N" }, fields.Select(f => f.Attribute("name").Value + " " + f.Attribute("format").Value));

            // A name that isn't .xml gets one message box and no file is written.
            var shown = Ui.Run(form.btnSave.PerformClick, Ui.FileName(Path.Combine(folder, "list.txt")));
            Assert.Equal(new[] { "Unable to save file in the specified format." }, shown);
            Assert.False(File.Exists(Path.Combine(folder, "list.txt")));
        }

        [Fact]
        public void LoadRebuildsASavedListWithAHiddenSeparator()
        {
            // Slash is listed only while Show All is checked, so the box is turned on to add it
            // and turned off before loading.
            ShowAll.Checked = true;
            Ui.AddField(form, "Date of Flight", "Julian Day");
            Ui.AddSeparator(form, "Slash");
            string path = Path.Combine(Ui.NewFolder(), "list.xml");
            Ui.Run(form.btnSave.PerformClick, Ui.FileName(path));
            Ui.Run(form.cmdClearAll.PerformClick, Ui.Reply(DialogResult.Yes));
            ShowAll.Checked = false;

            // Loading a list that holds a hidden separator is expected to turn Show All back on
            // and to report the path in the status label.
            Ui.Run(form.btnLoad.PerformClick, Ui.FileName(path));

            Assert.Equal(new[] { "Date of Flight", "Slash" }, Ui.Texts(form.lstDataFormat));
            Assert.Equal(new[] { "(D3)", "N" }, Ui.Formats(form.lstDataFormat));
            Assert.True(ShowAll.Checked);
            Assert.Equal("Loaded " + path, Ui.Field<Label>(form, "lblStatus").Text);
        }

        [Fact]
        public void LoadRejectsUnknownFieldsAndOtherFiles()
        {
            string folder = Ui.NewFolder();
            string unknown = Path.Combine(folder, "unknown.xml");
            // Three files the loader must refuse: a known layout naming an unknown field, an XML
            // file with another root, and a file that isn't XML at all.
            File.WriteAllText(unknown, "<ProgConfig><SelectedFields><Field name=\"Gate\" format=\"N\" /></SelectedFields></ProgConfig>");
            string other = Path.Combine(folder, "other.xml");
            File.WriteAllText(other, "<Other />");
            string text = Path.Combine(folder, "list.txt");
            File.WriteAllText(text, "Carrier");
            const string invalid = "Unable to load the file because it is either not a supported file type or the file has been corrupted.";

            Assert.Equal(new[] { invalid }, Ui.Run(form.btnLoad.PerformClick, Ui.FileName(unknown)));
            Assert.Equal(new[] { invalid }, Ui.Run(form.btnLoad.PerformClick, Ui.FileName(other)));
            Assert.Equal(new[] { invalid }, Ui.Run(form.btnLoad.PerformClick, Ui.FileName(text)));
            // Each refused file gives the same single message and leaves the chosen list empty.
            Assert.Empty(Ui.Texts(form.lstDataFormat));
        }

        [Fact]
        public void HoverShowsTheItemNameAsTooltip()
        {
            Ui.AddField(form, "Carrier");
            var tooltip = Ui.Field<ToolTip>(form, "listtoolTip");

            // A pointer y of twice the item height plus one lies in the third row, index 2, when
            // the list is scrolled to its top. For example, with an item height of 13, y is 27,
            // and 27 / 13 is 2, which is From Airport.
            Ui.Raise(form.lstAvailableFields, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, form.lstAvailableFields.ItemHeight * 2 + 1, 0));
            Assert.Equal("From Airport", tooltip.GetToolTip(form.lstAvailableFields));

            // A y of 1 lies in the first row of the chosen list, which holds Carrier.
            Ui.Raise(form.lstDataFormat, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 1, 0));
            Assert.Equal("Carrier", tooltip.GetToolTip(form.lstDataFormat));
        }

        [Fact]
        public void ClosingWithAListOffersToSaveIt()
        {
            Ui.AddField(form, "Carrier");
            string path = Path.Combine(Ui.NewFolder(), "list.xml");

            // Answers go to the modal windows in the order they open: Yes to the save question,
            // then the file name to the save dialog that follows.
            var shown = Ui.Run(form.Close, Ui.Reply(DialogResult.Yes), Ui.FileName(path));

            Assert.Equal(new[] { "Do you want to save the current configuration?" }, shown);
            // Saving through that dialog must write the file.
            Assert.True(File.Exists(path));
        }
    }
}
