/*
 * Shows the barcodes of an EZConfigControl as a generated HTML page in an embedded web browser,
 * and lets the user save, preview or print that page. Any change to the header, footer or scaling
 * factor rebuilds the page through UpdateHTML. UpdateHTML writes each barcode as a PNG into a temp
 * file collection, writes HTML that points at those images plus a script that shrinks them by the
 * factor, and loads the result into the browser. Saving runs the same writer with a user-chosen
 * path but leaves the browser alone. Print and preview act on whatever page the browser is
 * showing.
 */
namespace EasyFormatConfig
{
    using System;
    using System.Drawing;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    
    public class FrmPrint : System.Windows.Forms.Form
    {
		private const int MIN_BARCODE_SIZE = 50; // pixels

        /// <summary>
        /// Source of the barcodes; its ActiveBarcode is changed while images are written and then
        /// set back.
        /// </summary>
        private HHP.DataCollection.EZConfig.EZConfigControl ezc;
        /// <summary>
        /// Owns the preview page and its images; everything added with keepFile false is removed by
        /// Delete, which runs before each preview rebuild and after the form closes.
        /// </summary>
        private System.CodeDom.Compiler.TempFileCollection tmpCol;
		/// <summary>
		/// Suggested name for the save dialog, with its extension stripped before use.
		/// </summary>
		private string defaultFileName;
		private int lastFormWidth;
		private int lastFormHeight;
		private int initialFormHeight;
		private int initialFormWidth;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtHeader;
        private System.Windows.Forms.Label lblFooter;
        private System.Windows.Forms.TextBox txtFooter;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private AxSHDocVw.AxWebBrowser axBrowser;
        private System.Windows.Forms.GroupBox grpHTMLOptions;
        private System.Windows.Forms.Label lblFactor;
        private System.Windows.Forms.NumericUpDown udFactor;
        private System.Windows.Forms.Button btnPrintHTML;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.Button btnPreviewHTML;
        private System.Windows.Forms.Button btnSaveHTML;

        public FrmPrint(HHP.DataCollection.EZConfig.EZConfigControl ezc, string defaultFileName)
        {
            // The wait cursor set here is reset only at the end of a successful Load.
            Cursor.Current = Cursors.WaitCursor;
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ezc = ezc;
            this.defaultFileName = defaultFileName;
            this.tmpCol = new TempFileCollection();
            this.initialFormWidth = this.lastFormWidth = this.Width;
			this.initialFormHeight = this.lastFormHeight = this.Height;
			// The size after InitializeComponent becomes the minimum size; the FixedDialog style
			// on the next line replaces the designer's FixedSingle.
			this.MinimumSize = new Size(initialFormWidth, initialFormHeight);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void FrmPrint_Load(object sender, System.EventArgs e)
        {
            try
            {
                ToolTip ToolTip1 = new ToolTip();

                // Set up the delays for the ToolTip.
                ToolTip1.AutoPopDelay = 10000;
                ToolTip1.InitialDelay = 1000;
                ToolTip1.ReshowDelay = 500;
                
                // Force the ToolTip text to be displayed whether or not the form is active.
                ToolTip1.ShowAlways = true;
                
                ToolTip1.SetToolTip(this.udFactor, "Factor used to reduce the size of the bar codes displayed on the web page");

                // InitializeUI must run before RefreshBarcode so the first page already uses the
                // final header, footer and factor.
                this.InitializeUI();
                this.RefreshBarcode();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Constants.APP_TITILE);
            }
        }

        private void FrmPrint_Closed(object sender, System.EventArgs e)
        {
            // Runs after FrmPrint_Closing has rebuilt the page, so the files from that last
            // rebuild are deleted as well.
            this.tmpCol.Delete();
        }

        private void InitializeUI()
        {
            this.txtHeader.Text = "EasyBCBP Configuration Utility Barcode Sheet";
            // Overwrites the footer text set in the designer with the tag of the configuration
            // control.
            this.txtFooter.Text = "Configuration: " + this.ezc.Tag;
            // The designer sets 2 before the handler is attached, so the change to 1 here raises
            // ValueChanged, which already builds the page once.
            this.udFactor.Value = 1;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrint));
            this.grpHTMLOptions = new System.Windows.Forms.GroupBox();
            this.btnPreviewHTML = new System.Windows.Forms.Button();
            this.udFactor = new System.Windows.Forms.NumericUpDown();
            this.btnPrintHTML = new System.Windows.Forms.Button();
            this.lblFactor = new System.Windows.Forms.Label();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblFooter = new System.Windows.Forms.Label();
            this.btnSaveHTML = new System.Windows.Forms.Button();
            this.axBrowser = new AxSHDocVw.AxWebBrowser();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.grpHTMLOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // grpHTMLOptions
            // 
            this.grpHTMLOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHTMLOptions.Controls.Add(this.btnPreviewHTML);
            this.grpHTMLOptions.Controls.Add(this.udFactor);
            this.grpHTMLOptions.Controls.Add(this.btnPrintHTML);
            this.grpHTMLOptions.Controls.Add(this.lblFactor);
            this.grpHTMLOptions.Controls.Add(this.txtFooter);
            this.grpHTMLOptions.Controls.Add(this.txtHeader);
            this.grpHTMLOptions.Controls.Add(this.lblHeader);
            this.grpHTMLOptions.Controls.Add(this.lblFooter);
            this.grpHTMLOptions.Controls.Add(this.btnSaveHTML);
            this.grpHTMLOptions.Location = new System.Drawing.Point(6, 294);
            this.grpHTMLOptions.Name = "grpHTMLOptions";
            this.grpHTMLOptions.Size = new System.Drawing.Size(636, 99);
            this.grpHTMLOptions.TabIndex = 11;
            this.grpHTMLOptions.TabStop = false;
            // 
            // btnPreviewHTML
            // 
            this.btnPreviewHTML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreviewHTML.Location = new System.Drawing.Point(503, 43);
            this.btnPreviewHTML.Name = "btnPreviewHTML";
            this.btnPreviewHTML.Size = new System.Drawing.Size(127, 24);
            this.btnPreviewHTML.TabIndex = 16;
            this.btnPreviewHTML.Text = "Preview...";
            this.btnPreviewHTML.Click += new System.EventHandler(this.btnPreviewHTML_Click);
            // 
            // udFactor
            // 
            this.udFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udFactor.Location = new System.Drawing.Point(136, 75);
            this.udFactor.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udFactor.Name = "udFactor";
            this.udFactor.Size = new System.Drawing.Size(41, 20);
            this.udFactor.TabIndex = 15;
            this.udFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.udFactor.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udFactor.ValueChanged += new System.EventHandler(this.udFactor_ValueChanged);
            // 
            // btnPrintHTML
            // 
            this.btnPrintHTML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintHTML.Location = new System.Drawing.Point(503, 73);
            this.btnPrintHTML.Name = "btnPrintHTML";
            this.btnPrintHTML.Size = new System.Drawing.Size(127, 24);
            this.btnPrintHTML.TabIndex = 13;
            this.btnPrintHTML.Text = "Print...";
            this.btnPrintHTML.Click += new System.EventHandler(this.btnPrintHTML_Click);
            // 
            // lblFactor
            // 
            this.lblFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFactor.Location = new System.Drawing.Point(6, 79);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.Size = new System.Drawing.Size(124, 16);
            this.lblFactor.TabIndex = 11;
            this.lblFactor.Text = "Barcode scaling factor:";
            // 
            // txtFooter
            // 
            this.txtFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooter.Location = new System.Drawing.Point(53, 49);
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.Size = new System.Drawing.Size(384, 20);
            this.txtFooter.TabIndex = 5;
            this.txtFooter.Text = "Honeywell International Inc.";
            this.txtFooter.Validating += new System.ComponentModel.CancelEventHandler(this.txtFooter_Validating);
            // 
            // txtHeader
            // 
            this.txtHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeader.Location = new System.Drawing.Point(53, 14);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(384, 20);
            this.txtHeader.TabIndex = 5;
            this.txtHeader.Text = "EasyBCBP Configuration Utility Barcode Sheet";
            this.txtHeader.Validating += new System.ComponentModel.CancelEventHandler(this.txtHeader_Validating);
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(6, 16);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(47, 17);
            this.lblHeader.TabIndex = 4;
            this.lblHeader.Text = "Header:";
            // 
            // lblFooter
            // 
            this.lblFooter.Location = new System.Drawing.Point(6, 51);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(41, 17);
            this.lblFooter.TabIndex = 4;
            this.lblFooter.Text = "Footer:";
            // 
            // btnSaveHTML
            // 
            this.btnSaveHTML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveHTML.Location = new System.Drawing.Point(503, 12);
            this.btnSaveHTML.Name = "btnSaveHTML";
            this.btnSaveHTML.Size = new System.Drawing.Size(127, 24);
            this.btnSaveHTML.TabIndex = 13;
            this.btnSaveHTML.Text = "Save...";
            this.btnSaveHTML.Click += new System.EventHandler(this.btnSaveHTML_Click);
            // 
            // axBrowser
            // 
            this.axBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.axBrowser.Enabled = true;
            this.axBrowser.Location = new System.Drawing.Point(6, 6);
            this.axBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axBrowser.OcxState")));
            this.axBrowser.Size = new System.Drawing.Size(639, 282);
            this.axBrowser.TabIndex = 10;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 397);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(652, 19);
            this.statusBar.TabIndex = 26;
            // 
            // FrmPrint
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(652, 416);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.axBrowser);
            this.Controls.Add(this.grpHTMLOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmPrint";
            this.ShowInTaskbar = false;
            this.Text = "EasyBCBP Configuration Utility";
            this.Load += new System.EventHandler(this.FrmPrint_Load);
            this.SizeChanged += new System.EventHandler(this.FrmPrint_SizeChanged);
            this.Closed += new System.EventHandler(this.FrmPrint_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPrint_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmPrint_KeyPress);
            this.grpHTMLOptions.ResumeLayout(false);
            this.grpHTMLOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axBrowser)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmPrint_SizeChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the display, including barcodes
        /// </summary>

        /// <returns>true if succeeded</returns>
        private bool RefreshBarcode()
        {

            // Always returns true; any failure inside UpdateHTML is reported in a message box
            // instead.
            this.UpdateUIEnabled();

            this.UpdateHTML();
            this.UpdateDisplayInfo();

            return true;
        }

        /// <summary>
        /// Update HTML which contains barcodes.
        /// </summary>
        private void UpdateHTML()
        {
            this.UpdateHTML(null);
        }

        /// <summary>
        /// Update HTML which contains barcodes.
        /// </summary>
        private void UpdateHTML(string localHTML)
        {
            string localHTMLFileName = "";
            string localHTMLLocation = "";
            // A null path means the preview case: a temp page that the browser loads. A non-null
            // path means the save case, where the page is written to the path the user chose.
            bool updateInternalHTML = (localHTML == null);
            StreamWriter sw = null;
            string localPngFile;
            // SavePng writes the active barcode, so the loop selects each barcode in turn and the
            // finally block restores the original selection.
            int iOld = ezc.ActiveBarcode;

            if (updateInternalHTML)
            {
                // Clears the previous page and its images first, so each rebuild starts with an
                // empty collection.
                this.tmpCol.Delete();
                localHTML = this.tmpCol.AddExtension("html", false);
            }
            else
            {
                // Remove the extension from the filename
                localHTMLFileName = localHTML.Substring(localHTML.LastIndexOf('\\') + 1);
                // For "C:\out\cfg.html" this gives "cfg", which names the images cfg_01.png,
                // cfg_02.png and so on.
                localHTMLFileName = RemoveExtension(localHTMLFileName);
                localHTMLLocation = localHTML.Substring(0, localHTML.LastIndexOf('\\') + 1);
            }
            
            // First we write the file
            try
            {
                sw = new StreamWriter(localHTML);

                sw.WriteLine("<body>");
                sw.WriteLine("<p><HR>");
                sw.WriteLine("<CENTER>" + this.txtHeader.Text + "</CENTER>");
                sw.WriteLine("<HR></p>");
                sw.WriteLine("<BR><BR>");
                sw.WriteLine("<p align=center>");

                // Barcodes are numbered from 1 to NumberOfBarcodes; with none, the page only has
                // its header, script and footer.
                for (int iBarcode = 1; iBarcode <= ezc.NumberOfBarcodes; iBarcode++)
                {
                    ezc.ActiveBarcode = iBarcode;
                    if (updateInternalHTML)
                    {
                        // The number becomes the file extension, so barcode 7 is written to a temp
                        // file ending in ".0007", with no ".png" suffix.
                        localPngFile = this.tmpCol.AddExtension(iBarcode.ToString("d4"), false);
                        this.ezc.SavePng(localPngFile);

                        // The id imgobj1, imgobj2 and so on is how the zoom script below finds
                        // each image.
                        sw.WriteLine("<img id='imgobj" + iBarcode.ToString() + "' src=\"" + localPngFile + "\">");
                    }
                    else
                    {
                        localPngFile = localHTMLFileName + "_" + iBarcode.ToString("d2") + ".png";
                        // The image is written beside the page, and the img tag below refers to
                        // that same path.
                        this.ezc.SavePng(localHTMLLocation + localPngFile);
                        if (localHTML.EndsWith(".html", StringComparison.OrdinalIgnoreCase))
                        {
                            sw.WriteLine("<img id='imgobj" + iBarcode.ToString() + "' src=\"" + localHTMLLocation + localPngFile + "\">");
                        }
                    }

                }

                sw.WriteLine("</p>");
                sw.WriteLine("<script language='javascript'>");
                // Waits 500 ms so the images have a width before they are scaled; images that
                // still report zero width are skipped.
                sw.WriteLine("setTimeout('zoom()', 500);");
                sw.WriteLine("function zoom() {");
                sw.WriteLine("for (var i = 1; i <= " + this.ezc.NumberOfBarcodes.ToString() + "; i++) {");
                sw.WriteLine("     obj = document.all('imgobj'+i)");
                sw.WriteLine("     if (obj.width>0)");
                // Divides each width by the factor, from 1 to 5; with factor 2, a 400-pixel image
                // is shown 200 pixels wide.
                sw.WriteLine("         { obj.width = obj.width / " + this.udFactor.Value.ToString());
                sw.WriteLine("           obj.hspace = 20");
                sw.WriteLine("           obj.vspace = 20");
                sw.WriteLine("         }");
                sw.WriteLine("     }");
                sw.WriteLine("}");
                sw.WriteLine("</script>");
                sw.WriteLine("</body>");

                sw.WriteLine("<p><HR>");
                sw.WriteLine("<CENTER>" + this.txtFooter.Text + "</CENTER>");
                sw.WriteLine("</p>");
                sw.WriteLine("</html>");

                sw.Close();

                // Only the preview case reloads the browser; saving leaves the displayed page as
                // it was.
                if (updateInternalHTML) this.axBrowser.Navigate(localHTML);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Constants.APP_TITILE);
            }
            finally
            {
                // Also when a write above throws: the selection is restored and the file closed.
                ezc.ActiveBarcode = iOld;
                if (sw != null) sw.Close();
            }
        }

        /// <summary>
        /// Displays and Exception thrown by the EZConfig class
        /// </summary>
        private void ShowEZCErr(HHP.DataCollection.EZConfig.EZConfigException ex)
        {
            MessageBox.Show(this, ex.Message + " [Err #" + ex.ErrNum.ToString() + "]", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void FrmPrint_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rebuilds the page once more as the form closes, before the Closed handler deletes
            // the temp files.
            this.RefreshBarcode();
        }

        private void FrmPrint_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPreview lets the form see the key even when a child control has focus.
            if (e.KeyChar == (char)Keys.Escape)
                this.Close();
        }

        private void udFactor_ValueChanged(object sender, System.EventArgs e)
        {
            // The page is built twice, once here through RefreshBarcode and once by the next call;
            // each build deletes and rewrites the temp files, and the browser ends on the second.
            RefreshBarcode();
            UpdateHTML();
        }

        private void txtHeader_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RefreshBarcode();
            UpdateHTML();
        }

        private void txtFooter_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            RefreshBarcode();
            UpdateHTML();
        }

        private void btnPrintHTML_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Prints the page the browser currently shows, which is the temp preview page
                // rather than a saved file.
                this.axBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER);
            } catch (Exception)
            {
                MessageBox.Show(Constants.ERR_PREVFAIL, Constants.APP_TITILE);
            }
        }

        private void btnSaveHTML_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                SaveFileDialog1.AddExtension = true;
                SaveFileDialog1.DefaultExt = "html";
                // GetMyInitialDir gives either the application folder or an empty string.
                SaveFileDialog1.InitialDirectory = GetMyInitialDir(SaveFileDialog1.DefaultExt);
                SaveFileDialog1.Filter = "HTML File (*.HTML)|*.html";
                SaveFileDialog1.FileName = RemoveExtension(this.defaultFileName);
                if (SaveFileDialog1.ShowDialog() != DialogResult.OK)
                    return;

                if (!SaveFileDialog1.FileName.EndsWith(".html", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(Constants.ERR_INVALID_FORMAT, Constants.APP_TITILE);
                    return;
                }
                UpdateHTML(SaveFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Constants.APP_TITILE);
            }
        }

        /// <summary>
        /// Cuts at the last dot anywhere in the string: "a.b.html" gives "a.b", ".html" gives "",
        /// "cfg" stays "cfg", and "C:\my.dir\cfg" gives "C:\my".
        /// </summary>
        internal static string RemoveExtension(string filename)
        {
            int iPos = filename.LastIndexOf('.');

            if (iPos == 0)
                return "";
            if (iPos < 0)
                return filename;

            return filename.Substring(0, iPos);
        }

        /// <summary>
        /// Get the initial directory to open file or save, based in last dirs used.
        /// </summary>
        /// <param name="extension">extension, usually the defaultExtension</param>
        public static string GetMyInitialDir(string extension)
        {
            // We look for the values under
            // Software\Microsoft\Windows\CurrentVersion\Explorer\ComDlg32\OpenSaveMRU\
            // GIVEN A FILE EXTENSION

            Microsoft.Win32.RegistryKey rk;

            // Only checks whether a key exists for this extension in the dialog's recently-used
            // list; none of its values are read.
            rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\ComDlg32\OpenSaveMRU\" + extension);

            // No key returns the startup folder; a present key returns an empty string, which
            // leaves the dialog to choose its own starting folder.
            if (rk == null)
            {
                // No registry value found, return default path.
                    return Application.StartupPath;
            }
            else
            {
                // We didn't used it but if you have it in the Registry, close it
                rk.Close();
                // values obtained from the registry is unreliable, return empty string.
                return "";
            }
        }

        private void btnPreviewHTML_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the browser's print preview for the page it currently shows, like
                // btnPrintHTML_Click does for printing.
                axBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINTPREVIEW, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER);
            }
            catch (Exception)
            {
                MessageBox.Show(Constants.ERR_PREVFAIL, Constants.APP_TITILE);
            }
        }

        private void UpdateDisplayInfo()
        {
            this.statusBar.Text = this.ezc.NumberOfBarcodes.ToString() + " barcode(s)";
        }

        private void UpdateUIEnabled()
        {
            bool hasBarcode = (this.ezc.NumberOfBarcodes > 0);
            this.btnSaveHTML.Enabled = hasBarcode;
            this.btnPreviewHTML.Enabled = hasBarcode;
            this.btnPrintHTML.Enabled = hasBarcode;
        }
    }
}
