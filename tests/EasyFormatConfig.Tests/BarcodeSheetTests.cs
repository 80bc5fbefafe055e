/*
 * Tests the barcode sheet that the main window opens after it builds a data string from the chosen
 * fields. Each test gets a fresh main window holding Date of Flight as MM/DD/YYYY, a Comma and
 * Booking Reference, and the tests expect these to give the data string in Data. Generate clicks
 * Generate Barcode, closes the modal window that appears, then reads the main window's private
 * barcode control. OpenSheet opens a second, non-modal sheet on that control, so the tests can
 * drive its boxes, buttons and page directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HHP.DataCollection.EZConfig;
using Xunit;
using ZXing;

namespace EasyFormatConfig.Tests
{
    public class BarcodeSheetTests : IDisposable
    {
        /// <summary>
        /// Twenty characters, so the raw data of 21 with its trailing period fits in one symbol of
        /// up to 1000: (21 + 999) / 1000 gives 1 barcode.
        /// </summary>
        private const string Data = "BCBP0A{DATE(D2),PNR}";

        private readonly frmMain form = Ui.OpenMain();
        private FrmPrint sheet;

        public BarcodeSheetTests()
        {
            Ui.AddField(form, "Date of Flight", "MM/DD/YYYY");
            Ui.AddSeparator(form, "Comma");
            Ui.AddField(form, "Booking Reference");
        }

        public void Dispose()
        {
            // Only tests that called OpenSheet have a sheet to dispose.
            if (sheet != null) sheet.Dispose();
            form.lstDataFormat.DataSource = null;
            form.Dispose();
        }

        private EZConfigControl Generate()
        {
            // The Generate Barcode click blocks on a modal window. The answer closes that window
            // so the click returns and the control's data can be read.
            Ui.Run(form.cmdGenPDFPrgBarcode.PerformClick, shown => shown.Close());
            return Ui.Field<EZConfigControl>(form, "ezc");
        }

        /// <summary>Opens the sheet on the barcodes that Generate Barcode made, as the program does.</summary>
        private string OpenSheet()
        {
            sheet = new FrmPrint(Generate(), "EasyBCBP Configuration Utility");
            sheet.Show();
            return Ui.Field<Control>(sheet, "axBrowser").Text;
        }

        /// <summary>Types text into a box of the sheet and leaves it.</summary>
        private void Leave(string box, string text)
        {
            var textBox = Ui.Field<TextBox>(sheet, box);
            textBox.Text = text;
            // Raising Validating is what leaving the box does, and the sheet is expected to
            // rebuild its page then.
            Ui.Raise(textBox, "OnValidating", new CancelEventArgs());
        }

        [Fact]
        public void GenerateBuildsTheDataStringAndOpensTheSheet()
        {
            string footer = null;
            Ui.Run(form.cmdGenPDFPrgBarcode.PerformClick, shown =>
            {
                // The footer box is read while the modal window is still open, before it is
                // closed.
                footer = Ui.Field<TextBox>(shown, "txtFooter").Text;
                shown.Close();
            });

            var ezc = Ui.Field<EZConfigControl>(form, "ezc");
            Assert.Equal(Data, ezc.Tag);
            // The raw data carries a period after the data string, while Tag holds the string
            // without it.
            Assert.Equal(Data + ".", ezc.RawData);
            Assert.Equal("Configuration: " + Data, footer);
        }

        [Fact]
        public void PageHasHeaderOneImagePerBarcodeAndFooter()
        {
            string page = OpenSheet();

            Assert.Contains("<CENTER>EasyBCBP Configuration Utility Barcode Sheet</CENTER>", page);
            Assert.Contains("<CENTER>Configuration: " + Data + "</CENTER>", page);
            // Splitting on "<img " and dropping the piece before the first tag leaves one piece
            // per image tag, so Single means exactly one image.
            Assert.Single(page.Split(new[] { "<img " }, StringSplitOptions.None).Skip(1));
            Assert.Equal("1 barcode(s)", Ui.Field<StatusBar>(sheet, "statusBar").Text);
        }

        [Fact]
        public void HeaderFooterAndFactorRebuildThePage()
        {
            OpenSheet();
            var browser = Ui.Field<Control>(sheet, "axBrowser");

            Leave("txtHeader", "Gate 12");
            Assert.Contains("<CENTER>Gate 12</CENTER>", browser.Text);

            Leave("txtFooter", "Desk 4");
            Assert.Contains("<CENTER>Desk 4</CENTER>", browser.Text);

            Ui.Field<NumericUpDown>(sheet, "udFactor").Value = 3;
            // Setting Value raises its change at once, and the page's script is expected to divide
            // each image's width by the factor.
            Assert.Contains("obj.width = obj.width / 3", browser.Text);
        }

        [Fact]
        public void SaveWritesThePageAndDecodableImagesOnlyToHtmlFiles()
        {
            OpenSheet();
            var save = Ui.Field<Button>(sheet, "btnSaveHTML");
            string folder = Ui.NewFolder();

            // The save dialog is answered with the file name, and an .html name should bring up no
            // message box.
            Assert.Empty(Ui.Run(save.PerformClick, Ui.FileName(Path.Combine(folder, "cfg.html"))));

            // Images are named from the page's base name plus a two-digit number from 01, and the
            // page refers to them by full path.
            string image = Path.Combine(folder, "cfg_01.png");
            Assert.Contains("src=\"" + image + "\"", File.ReadAllText(Path.Combine(folder, "cfg.html")));
            using (var bitmap = new Bitmap(image))
                Assert.Equal(Data + ".", new BarcodeReader().Decode(bitmap).Text);

            var shown = Ui.Run(save.PerformClick, Ui.FileName(Path.Combine(folder, "cfg.txt")));
            // A name that isn't .html gets one message box and no file.
            Assert.Equal(new[] { "Unable to save file in the specified format." }, shown);
            Assert.False(File.Exists(Path.Combine(folder, "cfg.txt")));
        }

        [Fact]
        public void PrintAndPreviewHandTheShownPageToTheBrowser()
        {
            OpenSheet();
            // The page on show is the temp collection's base path with .html added.
            string page = Ui.Field<System.CodeDom.Compiler.TempFileCollection>(sheet, "tmpCol").BasePath + ".html";

            var printed = Ui.Run(Ui.Field<Button>(sheet, "btnPrintHTML").PerformClick);
            var previewed = Ui.Run(Ui.Field<Button>(sheet, "btnPreviewHTML").PerformClick);

            Assert.Equal(new[] { "OLECMDID_PRINT (OLECMDEXECOPT_PROMPTUSER): " + page }, printed);
            Assert.Equal(new[] { "OLECMDID_PRINTPREVIEW (OLECMDEXECOPT_PROMPTUSER): " + page }, previewed);
        }

        [Fact]
        public void EscapeClosesTheSheetAndDeletesItsTempFiles()
        {
            OpenSheet();
            // The file names are taken while the sheet is still open, so they can be checked after
            // it is disposed.
            var tempFiles = Ui.Field<System.CodeDom.Compiler.TempFileCollection>(sheet, "tmpCol").Cast<string>().ToArray();
            Assert.NotEmpty(tempFiles);

            // Character 27 is Escape, sent through OnKeyPress as a real key press would be.
            Ui.Raise(sheet, "OnKeyPress", new KeyPressEventArgs((char)27));

            Assert.True(sheet.IsDisposed);
            Assert.All(tempFiles, file => Assert.False(File.Exists(file)));
        }
    }
}
