namespace EasyFormatConfig
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lstDateFormat = new System.Windows.Forms.ListBox();
            this.cmdDOWN = new System.Windows.Forms.Button();
            this.lstMultiSeparators = new System.Windows.Forms.ListBox();
            this.lstAvailableFields = new System.Windows.Forms.ListBox();
            this.lstDataFormat = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.cmdGenPDFPrgBarcode = new System.Windows.Forms.Button();
            this.cmdClearAll = new System.Windows.Forms.Button();
            this.cmdUP = new System.Windows.Forms.Button();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.lblMultiSeperator = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.listtoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.HoneywellLogo = new System.Windows.Forms.PictureBox();
            this.chkShowAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.HoneywellLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lstDateFormat
            // 
            this.lstDateFormat.BackColor = System.Drawing.SystemColors.Window;
            this.lstDateFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstDateFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDateFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDateFormat.ItemHeight = 16;
            this.lstDateFormat.Location = new System.Drawing.Point(240, 250);
            this.lstDateFormat.Name = "lstDateFormat";
            this.lstDateFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstDateFormat.Size = new System.Drawing.Size(163, 132);
            this.lstDateFormat.TabIndex = 5;
            this.lstDateFormat.SelectedIndexChanged += new System.EventHandler(this.lstDateFormat_SelectedIndexChanged);
            this.lstDateFormat.DoubleClick += new System.EventHandler(this.lstDateFormat_DoubleClick);
            // 
            // cmdDOWN
            // 
            this.cmdDOWN.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDOWN.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDOWN.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdDOWN.Enabled = false;
            this.cmdDOWN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDOWN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDOWN.Location = new System.Drawing.Point(428, 75);
            this.cmdDOWN.Name = "cmdDOWN";
            this.cmdDOWN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDOWN.Size = new System.Drawing.Size(131, 29);
            this.cmdDOWN.TabIndex = 7;
            this.cmdDOWN.Text = "Move Down";
            this.cmdDOWN.UseVisualStyleBackColor = false;
            this.cmdDOWN.Click += new System.EventHandler(this.cmdDOWN_Click_1);
            // 
            // lstMultiSeparators
            // 
            this.lstMultiSeparators.BackColor = System.Drawing.SystemColors.Window;
            this.lstMultiSeparators.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstMultiSeparators.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMultiSeparators.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstMultiSeparators.ItemHeight = 16;
            this.lstMultiSeparators.Location = new System.Drawing.Point(14, 250);
            this.lstMultiSeparators.Name = "lstMultiSeparators";
            this.lstMultiSeparators.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstMultiSeparators.Size = new System.Drawing.Size(168, 132);
            this.lstMultiSeparators.TabIndex = 1;
            this.lstMultiSeparators.SelectedIndexChanged += new System.EventHandler(this.lstMultiSeparators_SelectedIndexChanged);
            this.lstMultiSeparators.DoubleClick += new System.EventHandler(this.lstMultiSeparators_DoubleClick);
            // 
            // lstAvailableFields
            // 
            this.lstAvailableFields.BackColor = System.Drawing.SystemColors.Window;
            this.lstAvailableFields.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstAvailableFields.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAvailableFields.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstAvailableFields.ItemHeight = 16;
            this.lstAvailableFields.Location = new System.Drawing.Point(13, 40);
            this.lstAvailableFields.Name = "lstAvailableFields";
            this.lstAvailableFields.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstAvailableFields.Size = new System.Drawing.Size(168, 164);
            this.lstAvailableFields.TabIndex = 0;
            this.lstAvailableFields.SelectedIndexChanged += new System.EventHandler(this.lstAvailableFields_SelectedIndexChanged);
            this.lstAvailableFields.DoubleClick += new System.EventHandler(this.lstAvailableFields_DoubleClick);
            this.lstAvailableFields.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstAvailableFields_MouseMove);
            // 
            // lstDataFormat
            // 
            this.lstDataFormat.BackColor = System.Drawing.SystemColors.Window;
            this.lstDataFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstDataFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstDataFormat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstDataFormat.ItemHeight = 16;
            this.lstDataFormat.Location = new System.Drawing.Point(240, 40);
            this.lstDataFormat.Name = "lstDataFormat";
            this.lstDataFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstDataFormat.Size = new System.Drawing.Size(163, 164);
            this.lstDataFormat.TabIndex = 4;
            this.lstDataFormat.SelectedIndexChanged += new System.EventHandler(this.lstDataFormat_SelectedIndexChanged);
            this.lstDataFormat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstDataFormat_MouseMove);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Location = new System.Drawing.Point(190, 202);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnAdd.Size = new System.Drawing.Size(44, 27);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = ">>";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemove.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRemove.Enabled = false;
            this.btnRemove.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemove.Location = new System.Drawing.Point(190, 232);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnRemove.Size = new System.Drawing.Size(44, 27);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "<<";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // cmdGenPDFPrgBarcode
            // 
            this.cmdGenPDFPrgBarcode.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGenPDFPrgBarcode.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdGenPDFPrgBarcode.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdGenPDFPrgBarcode.Enabled = false;
            this.cmdGenPDFPrgBarcode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGenPDFPrgBarcode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdGenPDFPrgBarcode.Location = new System.Drawing.Point(426, 268);
            this.cmdGenPDFPrgBarcode.Name = "cmdGenPDFPrgBarcode";
            this.cmdGenPDFPrgBarcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdGenPDFPrgBarcode.Size = new System.Drawing.Size(132, 29);
            this.cmdGenPDFPrgBarcode.TabIndex = 9;
            this.cmdGenPDFPrgBarcode.Text = "Generate Barcode";
            this.cmdGenPDFPrgBarcode.UseVisualStyleBackColor = false;
            this.cmdGenPDFPrgBarcode.Click += new System.EventHandler(this.cmdGenPDFPrgBarcode_Click);
            // 
            // cmdClearAll
            // 
            this.cmdClearAll.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClearAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClearAll.Enabled = false;
            this.cmdClearAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClearAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClearAll.Location = new System.Drawing.Point(428, 110);
            this.cmdClearAll.Name = "cmdClearAll";
            this.cmdClearAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClearAll.Size = new System.Drawing.Size(131, 29);
            this.cmdClearAll.TabIndex = 8;
            this.cmdClearAll.Text = "Clear All";
            this.cmdClearAll.UseVisualStyleBackColor = false;
            this.cmdClearAll.Click += new System.EventHandler(this.cmdClearAll_Click);
            // 
            // cmdUP
            // 
            this.cmdUP.BackColor = System.Drawing.SystemColors.Control;
            this.cmdUP.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdUP.Enabled = false;
            this.cmdUP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdUP.Location = new System.Drawing.Point(428, 40);
            this.cmdUP.Name = "cmdUP";
            this.cmdUP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdUP.Size = new System.Drawing.Size(131, 29);
            this.cmdUP.TabIndex = 6;
            this.cmdUP.Text = "Move Up";
            this.cmdUP.UseVisualStyleBackColor = false;
            this.cmdUP.Click += new System.EventHandler(this.cmdUP_Click_1);
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.BackColor = System.Drawing.SystemColors.Control;
            this.lblDateFormat.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDateFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFormat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDateFormat.Location = new System.Drawing.Point(237, 234);
            this.lblDateFormat.Name = "lblDateFormat";
            this.lblDateFormat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDateFormat.Size = new System.Drawing.Size(169, 19);
            this.lblDateFormat.TabIndex = 16;
            this.lblDateFormat.Text = "SubData Fields:";
            // 
            // lblMultiSeperator
            // 
            this.lblMultiSeperator.BackColor = System.Drawing.SystemColors.Control;
            this.lblMultiSeperator.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMultiSeperator.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiSeperator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMultiSeperator.Location = new System.Drawing.Point(11, 234);
            this.lblMultiSeperator.Name = "lblMultiSeperator";
            this.lblMultiSeperator.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMultiSeperator.Size = new System.Drawing.Size(169, 19);
            this.lblMultiSeperator.TabIndex = 15;
            this.lblMultiSeperator.Text = "Separator Fields:";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(10, 23);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(160, 19);
            this.Label1.TabIndex = 13;
            this.Label1.Text = "Data Fields:";
            // 
            // Label3
            // 
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(237, 23);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(169, 19);
            this.Label3.TabIndex = 14;
            this.Label3.Text = "Data Format:";
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoad.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnLoad.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnLoad.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoad.Location = new System.Drawing.Point(426, 306);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnLoad.Size = new System.Drawing.Size(132, 29);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load from File";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(426, 346);
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnSave.Size = new System.Drawing.Size(132, 29);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save to File";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(11, 402);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 14);
            this.lblStatus.TabIndex = 12;
            // 
            // HoneywellLogo
            // 
            this.HoneywellLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.HoneywellLogo.ErrorImage = null;
            this.HoneywellLogo.Image = ((System.Drawing.Image)(resources.GetObject("HoneywellLogo.Image")));
            this.HoneywellLogo.InitialImage = null;
            this.HoneywellLogo.Location = new System.Drawing.Point(470, 3);
            this.HoneywellLogo.Name = "HoneywellLogo";
            this.HoneywellLogo.Size = new System.Drawing.Size(98, 23);
            this.HoneywellLogo.TabIndex = 15;
            this.HoneywellLogo.TabStop = false;
            // 
            // chkShowAll
            // 
            this.chkShowAll.AutoSize = true;
            this.chkShowAll.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowAll.Location = new System.Drawing.Point(14, 382);
            this.chkShowAll.Name = "chkShowAll";
            this.chkShowAll.Size = new System.Drawing.Size(127, 18);
            this.chkShowAll.TabIndex = 17;
            this.chkShowAll.Text = "Show All Separators";
            this.chkShowAll.UseVisualStyleBackColor = true;
            this.chkShowAll.CheckedChanged += new System.EventHandler(this.chkShowAll_CheckedChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(571, 422);
            this.Controls.Add(this.chkShowAll);
            this.Controls.Add(this.HoneywellLogo);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.lstDateFormat);
            this.Controls.Add(this.cmdDOWN);
            this.Controls.Add(this.lstMultiSeparators);
            this.Controls.Add(this.lstAvailableFields);
            this.Controls.Add(this.lstDataFormat);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.cmdGenPDFPrgBarcode);
            this.Controls.Add(this.cmdClearAll);
            this.Controls.Add(this.cmdUP);
            this.Controls.Add(this.lblDateFormat);
            this.Controls.Add(this.lblMultiSeperator);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "EasyBCBP Configuration Utility";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_Exit);
            ((System.ComponentModel.ISupportInitialize)(this.HoneywellLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.ListBox lstDateFormat;
        public System.Windows.Forms.Button cmdDOWN;
        public System.Windows.Forms.ListBox lstMultiSeparators;
        public System.Windows.Forms.ListBox lstAvailableFields;
        public System.Windows.Forms.ListBox lstDataFormat;
        public System.Windows.Forms.Button btnAdd;
        public System.Windows.Forms.Button btnRemove;
        public System.Windows.Forms.Button cmdGenPDFPrgBarcode;
        public System.Windows.Forms.Button cmdClearAll;
        public System.Windows.Forms.Button cmdUP;
        public System.Windows.Forms.Label lblDateFormat;
        public System.Windows.Forms.Label lblMultiSeperator;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Label Label3;
        private System.Windows.Forms.ToolTip listtoolTip;
        public System.Windows.Forms.Button btnLoad;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.PictureBox HoneywellLogo;
        private System.Windows.Forms.CheckBox chkShowAll;
    }
}
