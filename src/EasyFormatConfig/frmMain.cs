/*
 * Runs a form where the user builds an ordered list of output entries in lstDataFormat from data
 * fields and separators, then reorders, saves, loads or encodes that list into a barcode. Each
 * entry is a ConfigReader.GenericDataFields object kept in the ArrayList bound as the list's
 * DataSource; handlers edit that ArrayList in place and then rebind it. Fields with link fields
 * also carry a SelectedFormat chosen from lstDateFormat, which is refilled from objConfigReader
 * whenever a linked field or entry is selected. Because setting selections in code raises
 * SelectedIndexChanged, handlers are detached and reattached around those changes, and
 * isTobehandled mutes the two source-list handlers. objConfigReader is created in the constructor
 * and must be populated in frmMain_Load before the lists are bound.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using HHP.DataCollection.EZConfig;
using System.IO;

namespace EasyFormatConfig
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// When false, lstAvailableFields_SelectedIndexChanged and
        /// lstMultiSeparators_SelectedIndexChanged do nothing; it is cleared only around selection
        /// resets made in code and set back to true right after.
        /// </summary>
        private bool isTobehandled = true;
        /// <summary>
        /// Result of the last save attempt, read by frmMain_Exit to decide whether to cancel
        /// closing; btnSave_Click resets it to false first, so a cancelled dialog or failed save
        /// counts as unsaved.
        /// </summary>
        private bool isSaved = false;
        /// <summary>
        /// Supplies the field, separator and format lists, the prefix, suffix and other barcode
        /// parts, and the XML load and save routines used by this form.
        /// </summary>
        ConfigReader objConfigReader;
        /// <summary>
        /// Created on the first Generate Barcode click and reused after that; UpdateBarcode writes
        /// into it, so it must not be called while this is still null.
        /// </summary>
        EZConfigControl ezc = null;
        /// <summary>
        /// Scroll position of lstAvailableFields saved before a rebind so Add_field can restore it;
        /// reset to 0 when a separator is selected.
        /// </summary>
        int nFields_topIndex = 0;
        /// <summary>
        /// Scroll position of lstMultiSeparators saved by Add_field and restored at its end; reset
        /// to 0 when a data field is selected.
        /// </summary>
        int nSeparators_topIndex = 0;

        public frmMain()
        {
            InitializeComponent();
            //Load reader configration file
            objConfigReader = new ConfigReader();
            // Fixed single border keeps the user from resizing the form.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Must run before the two binders, which read the reader's ManageSeperatorField and
            // ManageDataFields lists.
            objConfigReader.populateDataFields();
            BindSeperatorFields();
            BindAvailableFileds();
        }

        /// <summary>
        /// Appends one new entry to the end of lstDataFormat. A selected data field wins over a
        /// selected separator; linked fields take the format picked in lstDateFormat or IDS_N_VALUE
        /// when none is picked, unlinked fields get IDS_N_VALUE, and separators are built from the
        /// separator list's text and value. Afterwards the source selection is cleared, the new
        /// last entry is selected and saved scroll positions are restored.
        /// </summary>
        private void Add_field()
        {
            // add field to the listbox
            int selIndex = 0;
            // Lookup by name returns the same ListBox as the lstDataFormat field, since the
            // designer adds it directly to the form's Controls.
            ListBox OrderList = (ListBox)this.Controls["lstDataFormat"];
            ListBox SourceList = (ListBox)this.Controls["lstAvailableFields"];
            ArrayList dataList = new ArrayList();
            ArrayList SourceDataList = new ArrayList();
            ConfigReader.GenericDataFields genericObj;

            // dataList becomes the bound ArrayList itself, so Add changes the bound data; setting
            // DataSource to null and back is what makes the ListBox show the new item.
            if (!(OrderList.DataSource == null)) dataList = OrderList.DataSource as ArrayList;
            if (!(SourceList.DataSource == null)) SourceDataList = SourceList.DataSource as ArrayList;

            // Detached so rebinding below does not run the entry handler part way through; it is
            // reattached after the branches.
            OrderList.SelectedIndexChanged -= new EventHandler(lstDataFormat_SelectedIndexChanged);
            if (!string.IsNullOrEmpty(lstAvailableFields.Text))
            {
                nFields_topIndex = SourceList.TopIndex;
                // SelectedIndex indexes the same ArrayList that is bound as DataSource, so this
                // yields the bound field object.
                genericObj = (ConfigReader.GenericDataFields)SourceDataList[SourceList.SelectedIndex];

                // A linked field with a format picked in lstDateFormat stores that format's value
                // on the new entry.
                if ((genericObj.LinkFields != Constants.IDS_N_VALUE && genericObj.LinkFields != null) &&  (lstDateFormat.SelectedValue != null))
                {
                    // A new object is added rather than the source item, so setting SelectedFormat
                    // does not alter the entry shown in lstAvailableFields.
                    ConfigReader.GenericDataFields obj = new ConfigReader.GenericDataFields(genericObj.DisplayName, genericObj.ValueName, genericObj.LinkFields);
                    obj.SelectedFormat = lstDateFormat.SelectedValue.ToString();
                    dataList.Add(obj);
                    OrderList.DataSource = null;
                    OrderList.DataSource = dataList;
                    OrderList.DisplayMember = Constants.IDS_DISP;
                    OrderList.ValueMember = Constants.IDS_VAL;
                }
                else
                {
                    // Linked field but no format picked: the entry is added with IDS_N_VALUE and
                    // can get a format later through lstDateFormat_SelectedIndexChanged.
                    if ((genericObj.LinkFields != Constants.IDS_N_VALUE && genericObj.LinkFields != null) && (lstDateFormat.SelectedValue == null))
                    {
                        lstDateFormat.SelectedIndexChanged -= new EventHandler(lstDateFormat_SelectedIndexChanged);
                        ConfigReader.GenericDataFields obj = new ConfigReader.GenericDataFields(genericObj.DisplayName, genericObj.ValueName, genericObj.LinkFields);
                        obj.SelectedFormat = Constants.IDS_N_VALUE;
                        dataList.Add(obj);
                        OrderList.DataSource = null;
                        OrderList.DataSource = dataList;
                        OrderList.DisplayMember = Constants.IDS_DISP;
                        OrderList.ValueMember = Constants.IDS_VAL;
                        lstDateFormat.SelectedIndexChanged += new EventHandler(lstDateFormat_SelectedIndexChanged);
                    }
                    else
                    {
                        // Unlinked field: built without link fields, so selecting it later empties
                        // lstDateFormat instead of offering formats.
                        ConfigReader.GenericDataFields obj = new ConfigReader.GenericDataFields(genericObj.DisplayName, genericObj.ValueName);
                        obj.SelectedFormat = Constants.IDS_N_VALUE;
                        dataList.Add(obj);
                        OrderList.DataSource = null;
                        OrderList.DataSource = dataList;
                        OrderList.DisplayMember = Constants.IDS_DISP;
                        OrderList.ValueMember = Constants.IDS_VAL;
                    }
                }
            }
            else
            {
                // Reached only when no data field is selected, so a separator is added only if the
                // separator list has a selection.
                if (!string.IsNullOrEmpty(lstMultiSeparators.Text))
                {
                    nSeparators_topIndex = lstMultiSeparators.TopIndex;
                    // Separator entries take display text from the list's Text and their value
                    // from SelectedValue; no SelectedFormat is set here.
                    ConfigReader.GenericDataFields obj = new ConfigReader.GenericDataFields(lstMultiSeparators.Text, lstMultiSeparators.SelectedValue.ToString());
                    dataList.Add(obj);

                    OrderList.DataSource = null;
                    OrderList.DataSource = dataList;
                    OrderList.DisplayMember = Constants.IDS_DISP;
                    OrderList.ValueMember = Constants.IDS_VAL;
                }
            }
            // Reattached before the final selection so selecting the new last entry below runs
            // lstDataFormat_SelectedIndexChanged.
            OrderList.SelectedIndexChanged += new EventHandler(lstDataFormat_SelectedIndexChanged);


            lstAvailableFields.SelectedIndexChanged -= new EventHandler(lstAvailableFields_SelectedIndexChanged);

            if (lstAvailableFields.SelectedIndex != -1)
            {
                lstAvailableFields.SelectedIndexChanged -= new EventHandler(lstAvailableFields_SelectedIndexChanged);
                // Clearing the data field selection empties lstAvailableFields.Text, so a later
                // Add does not repeat this field; the saved scroll position is put back after.
                lstAvailableFields.SelectedIndex = -1;
                lstAvailableFields.SelectedItems.Clear();
                lstAvailableFields.SelectedIndexChanged += new EventHandler(lstAvailableFields_SelectedIndexChanged);
                lstAvailableFields.TopIndex = nFields_topIndex;
            }

            if (lstDataFormat.SelectedIndex > -1)
            {
                selIndex = lstDataFormat.SelectedIndex + 1;
                //This handle disable event handler(lstMultiSeparator_selectedIndexchanged ) when I am programatically selecting index on lstMultiSeparators
                isTobehandled = false;
                lstMultiSeparators.SelectedIndex = -1;
                isTobehandled = true;
                lstMultiSeparators.SelectedItems.Clear();
            }
            else selIndex = lstDataFormat.Items.Count;

            //This is too programatically select last item from the listbox when an item added to it
            lstDataFormat.SelectedIndex = -1;
            // Going through -1 first makes the next assignment a real change even when the last
            // index is already selected, so lstDataFormat_SelectedIndexChanged runs for the new
            // entry, showing its formats, clearing the source lists and updating buttons.
            lstDataFormat.SelectedIndex = lstDataFormat.Items.Count - 1;

            lstMultiSeparators.SelectedIndexChanged -= new EventHandler(lstMultiSeparators_SelectedIndexChanged);
            // Restores the separator scroll saved at the separator branch, or 0 if a data field
            // selection reset it.
            lstMultiSeparators.TopIndex = nSeparators_topIndex;
            lstMultiSeparators.SelectedIndexChanged += new EventHandler(lstMultiSeparators_SelectedIndexChanged);
        }

        /// <summary>
        /// Handles picking a data field: clears selections in the format and entry lists, loads the
        /// field's linked formats into lstDateFormat or empties it when the field has no link, then
        /// deselects separators and entries so only one source is selected at a time. Skipped while
        /// isTobehandled is false.
        /// </summary>
        private void lstAvailableFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isTobehandled)
            {
                try
                {
                    // The separator list is deselected below, so its scroll and saved position
                    // start over at the top.
                    lstMultiSeparators.TopIndex = 0;
                    nSeparators_topIndex = 0;
                    if (lstAvailableFields.SelectedIndex != -1)
                    {
                        // Detached so clearing these selections does not write a format into an
                        // entry or reload formats for one.
                        lstDateFormat.SelectedIndexChanged -= new EventHandler(lstDateFormat_SelectedIndexChanged);
                        lstDataFormat.SelectedIndexChanged -= new EventHandler(lstDataFormat_SelectedIndexChanged);

                        if (lstDateFormat.Items.Count > 0) lstDateFormat.SelectedItems.Clear();
                        if (lstDataFormat.Items.Count > 0) lstDataFormat.SelectedItems.Clear();

                        lstDateFormat.SelectedIndexChanged += new EventHandler(lstDateFormat_SelectedIndexChanged);
                        lstDataFormat.SelectedIndexChanged += new EventHandler(lstDataFormat_SelectedIndexChanged);

                        ListBox AvailFields = (ListBox)this.Controls["lstAvailableFields"];
                        ArrayList AvailFieldsDatasource = new ArrayList();
                        if (AvailFields.DataSource != null) AvailFieldsDatasource = (ArrayList)AvailFields.DataSource;

                        if (AvailFields.SelectedIndex != -1)
                        {
                            ConfigReader.GenericDataFields genObjData = (ConfigReader.GenericDataFields)AvailFieldsDatasource[AvailFields.SelectedIndex];

                            // Linked field: populateDateFields fills the reader's format list for
                            // this link and BindDateFormatFields shows it.
                            if (genObjData.LinkFields != Constants.IDS_N_VALUE)
                            {
                                objConfigReader.populateDateFields(genObjData.LinkFields);
                                BindDateFormatFields();
                            }
                            else
                            {
                                lstDateFormat.DataSource = null;
                            }
                        }

                        // No format is preselected, so Add_field stores IDS_N_VALUE unless the
                        // user picks one first.
                        if (lstDateFormat.Items.Count > 0) lstDateFormat.SelectedItems.Clear();
                        // Adding is possible now, while Remove and Move are disabled because no
                        // entry is selected.
                        clearStatus();
                    }
                }
                catch (Exception ex)
                {
                }

                // Separator and entry selections are cleared with their handlers detached so those
                // handlers do not undo this selection.
                if (lstAvailableFields.SelectedIndex != -1)
                {
                    lstMultiSeparators.SelectedIndexChanged -= new EventHandler(lstMultiSeparators_SelectedIndexChanged);
                    lstMultiSeparators.SelectedIndex = -1;
                    lstMultiSeparators.ClearSelected();
                    lstMultiSeparators.SelectedIndexChanged += new EventHandler(lstMultiSeparators_SelectedIndexChanged);
                    lstDataFormat.SelectedIndexChanged -= new EventHandler(lstDataFormat_SelectedIndexChanged);
                    lstDataFormat.SelectedIndex = -1;
                    lstDataFormat.ClearSelected();
                    lstDataFormat.SelectedIndexChanged += new EventHandler(lstDataFormat_SelectedIndexChanged);
                }

                if (lstDataFormat.SelectedIndex != -1)
                {
                    lstDateFormat.SelectedItems.Clear();
                }
            }
        }

        /// <summary>
        /// Handles picking a separator: empties lstDateFormat because separators have no formats,
        /// then deselects data fields and entries with their handlers detached. Skipped while
        /// isTobehandled is false.
        /// </summary>
        private void lstMultiSeparators_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isTobehandled)
            {
                // Captured before the other lists are changed and re-applied below so the
                // separator stays the selected item.
                int selectedIndex = lstMultiSeparators.SelectedIndex;
                // Data field scroll starts over at the top because that list is deselected here.
                lstAvailableFields.TopIndex = 0;
                nFields_topIndex = 0;

                if (lstDateFormat.Items.Count > 0)
                {
                    lstDateFormat.DataSource = null;
                }

                if (lstMultiSeparators.SelectedIndex != -1)
                {
                    lstAvailableFields.SelectedIndexChanged -= new EventHandler(lstAvailableFields_SelectedIndexChanged);
                    lstAvailableFields.SelectedIndex = -1;
                    lstAvailableFields.SelectedItems.Clear();
                    lstAvailableFields.SelectedIndexChanged += new EventHandler(lstAvailableFields_SelectedIndexChanged);
                    lstDataFormat.SelectedIndexChanged -= new EventHandler(lstDataFormat_SelectedIndexChanged);
                    lstDataFormat.SelectedIndex = -1;
                    lstDataFormat.ClearSelected();
                    lstDataFormat.SelectedIndexChanged += new EventHandler(lstDataFormat_SelectedIndexChanged);
                }
                lstMultiSeparators.SelectedIndex = selectedIndex;
                // Buttons are reset only when a separator is actually selected.
                if (!string.IsNullOrEmpty(lstMultiSeparators.Text))
                {
                    clearStatus();
                }
            }
        }

        private void lstAvailableFields_DoubleClick(object sender, EventArgs e)
        {
            // Empty text means no field is selected, so a double-click on blank space adds
            // nothing.
            if (!string.IsNullOrEmpty(lstAvailableFields.Text))
            {
                Add_field();
                enableButtons();
            }
        }

        private void lstMultiSeparators_DoubleClick(object sender, EventArgs e)
        {
            // Same guard as the data field double-click: nothing is added without a selected
            // separator.
            if (!string.IsNullOrEmpty(lstMultiSeparators.Text))
            {
                Add_field();
                enableButtons();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // No guard here; Add_field adds nothing when neither source list has text, and
            // enableButtons still refreshes the buttons.
            Add_field();
            enableButtons();
        }

        /// <summary>
        /// Sets button states from the entry count and selection. With entries, Generate, Clear,
        /// Save and Remove are on, and Add is on only while a source list has a selection. Up and
        /// Down are set only with two or more entries: for 3 entries, index 0 gives Up off and Down
        /// on, index 2 gives Up on and Down off, index 1 turns both on. An empty list disables
        /// everything and hides the status label.
        /// </summary>
        private void enableButtons()
        {
            int noOfItems = lstDataFormat.Items.Count;
            if (noOfItems > 0)
            {
                cmdGenPDFPrgBarcode.Enabled = true;
                cmdClearAll.Enabled = true;
                btnSave.Enabled = true;
                btnRemove.Enabled = true;

                if ((lstAvailableFields.SelectedItems.Count > 0) || (lstMultiSeparators.SelectedItems.Count > 0))
                {
                    btnAdd.Enabled = true;
                }
                else
                {
                    btnAdd.Enabled = false;
                }

                if (lstDataFormat.Items.Count > 1)
                {
                    if (lstDataFormat.SelectedIndex == 0)
                    {
                        cmdUP.Enabled = false;
                        cmdDOWN.Enabled = true;
                    }
                    else
                    {
                        if (lstDataFormat.SelectedIndex == lstDataFormat.Items.Count - 1)
                        {
                            cmdDOWN.Enabled = false;
                            cmdUP.Enabled = true;
                        }
                        else
                        {
                            cmdUP.Enabled = true;
                            cmdDOWN.Enabled = true;
                        }
                    }
                }

            }
            else
            {
                cmdGenPDFPrgBarcode.Enabled = false;
                cmdClearAll.Enabled = false;
                cmdUP.Enabled = false;
                cmdDOWN.Enabled = false;
                btnSave.Enabled = false;
                btnRemove.Enabled = false;
                // The status text refers to a loaded file, so it is cleared once the list is
                // empty.
                lblStatus.Text = "";
                lblStatus.Visible = false;
            }
        }

        /// <summary>
        /// Button state for a source item selected with no entry selected: Add on, Remove and both
        /// Move buttons off.
        /// </summary>
        public void clearStatus()
        {
            btnAdd.Enabled = true;
            btnRemove.Enabled = false;
            cmdUP.Enabled = false;
            cmdDOWN.Enabled = false;
        }

        /// <summary>
        /// Removes the selected entry and keeps a nearby entry selected. For 4 entries, removing
        /// index 1 selects index 1 (the old third entry), removing index 3 selects the new last
        /// index 2, and removing the only entry leaves index -1 and empties lstDateFormat.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            ListBox OrderList = (ListBox)this.Controls["lstDataFormat"];
            ArrayList dataList = new ArrayList();

            if (!(OrderList.DataSource == null)) dataList = OrderList.DataSource as ArrayList;

            int selIndex = lstDataFormat.SelectedIndex;
            if (selIndex < 0) return;
            dataList.RemoveAt(selIndex);

            OrderList.DataSource = null;
            // The list is rebound to a new ArrayList holding the same entry objects; later
            // handlers always read DataSource again, so they use this new list.
            OrderList.DataSource = new ArrayList(dataList);
            OrderList.DisplayMember = Constants.IDS_DISP;
            OrderList.ValueMember = Constants.IDS_VAL;

            // Changing the index raises lstDataFormat_SelectedIndexChanged, which shows the
            // formats for the entry now selected.
            if (selIndex < lstDataFormat.Items.Count)
                lstDataFormat.SelectedIndex = selIndex;
            else
                lstDataFormat.SelectedIndex = lstDataFormat.Items.Count - 1;

            if ((lstDataFormat.SelectedIndex < 0) && (lstDateFormat.Items.Count > 0))
            {
                lstDateFormat.DataSource = null;
            }

            enableButtons();
        }

        /// <summary>
        /// Builds the barcode text: PluginId, MenuId and Prefix, then each entry's ValueName
        /// followed by its SelectedFormat unless that is IDS_N_VALUE, then Suffix. For entries A
        /// with format F and B without, the text is PluginId+MenuId+Prefix+"A"+"F"+"B"+Suffix.
        /// RawData also gets EOC appended while Tag holds the text without it. Returns false with a
        /// message when there are no entries.
        /// </summary>
        public bool UpdateBarcode()
        {
            short i = 0;
            string DataStrToBarcode = objConfigReader.PluginId + objConfigReader.MenuId + objConfigReader.Prefix;

            if (lstDataFormat.Items.Count > 0)
            {
                // Walks Items in display order, so the barcode follows the order set by Move Up
                // and Move Down.
                for (i = 0; i <= lstDataFormat.Items.Count - 1; i++)
                {
                    ConfigReader.GenericDataFields genObjData = (ConfigReader.GenericDataFields)lstDataFormat.Items[i];
                    DataStrToBarcode = DataStrToBarcode + genObjData.ValueName.ToString();
                    if (genObjData.SelectedFormat.ToString() != Constants.IDS_N_VALUE)
                    {
                        DataStrToBarcode = DataStrToBarcode + genObjData.SelectedFormat.ToString();
                    }
                }

                DataStrToBarcode = DataStrToBarcode + objConfigReader.Suffix;
                // Aztec parameters are applied on every call before the data is set.
                BCE_AztecParams azt_param = new BCE_AztecParams(0, 0, 1, 0);
                ezc.AztecParams = azt_param;
                ezc.RawData = DataStrToBarcode + objConfigReader.EOC;
                ezc.Tag = DataStrToBarcode;

                return true;
            }
            else
            {
                MessageBox.Show(Constants.ERR_NO_DATAFIELDS, Constants.APP_TITILE);
                return false;
            }
        }

        /// <summary>
        /// Stores the picked format on the selected entry by changing that object inside the bound
        /// ArrayList; no rebind is needed because the entry keeps its display name. Only entries
        /// with link fields are changed.
        /// </summary>
        private void lstDateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstDateFormat.SelectedIndex != -1)
            {
                int lSelectedFormatIndex = lstDateFormat.SelectedIndex;
                string lSelectedFormatValue = lstDateFormat.SelectedValue.ToString();

                if (lstDataFormat.SelectedIndex != -1 && lstDateFormat.Items.Count > 0)
                {
                    ArrayList dataList = new ArrayList();
                    if (!(lstDataFormat.DataSource == null)) dataList = lstDataFormat.DataSource as ArrayList;

                    ConfigReader.GenericDataFields genDataObj = (ConfigReader.GenericDataFields)dataList[lstDataFormat.SelectedIndex];

                    if ((genDataObj.LinkFields != null && genDataObj.LinkFields != Constants.IDS_N_VALUE) && (lstDateFormat.SelectedValue != null))
                    {
                        genDataObj.SelectedFormat = lstDateFormat.SelectedValue.ToString();
                    }
                    else
                    {
                        // A linked entry with no selected value falls back to IDS_N_VALUE, meaning
                        // no format is appended in UpdateBarcode.
                        if ((genDataObj.LinkFields != null && genDataObj.LinkFields != Constants.IDS_N_VALUE) && (lstDateFormat.SelectedValue == null))
                        {
                            genDataObj.SelectedFormat = Constants.IDS_N_VALUE;
                        }
                    }

                    lstDataFormat.DisplayMember = Constants.IDS_DISP;
                    lstDataFormat.ValueMember = Constants.IDS_VAL;
                }
            }
        }

        /// <summary>
        /// Runs when an entry is selected: shows the formats for linked entries and reselects the
        /// stored one, or empties lstDateFormat for entries without links. It then deselects both
        /// source lists with their selection and double-click handlers detached and isTobehandled
        /// off, so selecting an entry never leaves a source item selected for Add.
        /// </summary>
        private void lstDataFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            ArrayList dataList = new ArrayList();
            if (!(lstDataFormat.DataSource == null)) dataList = lstDataFormat.DataSource as ArrayList;

            if (lstDataFormat.SelectedIndex != -1)
            {
                ConfigReader.GenericDataFields genDataObj = (ConfigReader.GenericDataFields)dataList[lstDataFormat.SelectedIndex];

                if ((genDataObj.LinkFields != Constants.IDS_N_VALUE && (genDataObj.LinkFields != null)) && (genDataObj.LinkFields != ""))
                {
                    // The link key is looked up from the reader by ValueName rather than taken
                    // from the entry's own LinkFields.
                    string lLinkField = objConfigReader.getLinkFieldFromValue(genDataObj.ValueName);
                    if (lLinkField != null && lLinkField != "")
                    {
                        objConfigReader.populateDateFields(lLinkField);
                        BindDateFormatFields();
                        if (genDataObj.SelectedFormat != Constants.IDS_N_VALUE)
                        {
                            // BindDateFormatFields reattached the format handler, so this
                            // selection writes the same value back into the entry.
                            lstDateFormat.SelectedValue = genDataObj.SelectedFormat;
                        }
                        else
                        {
                            lstDateFormat.SelectedItems.Clear();
                        }
                    }
                }
                else
                {
                    lstDateFormat.DataSource = null;
                    lstDateFormat.SelectedItems.Clear();
                }

                // Both guards are used: the flag mutes the source handlers and the detach covers
                // the double-click handlers as well.
                isTobehandled = false;
                lstAvailableFields.SelectedIndexChanged -= new EventHandler(lstAvailableFields_SelectedIndexChanged);
                lstAvailableFields.DoubleClick -= new EventHandler(lstAvailableFields_DoubleClick);
                lstAvailableFields.SelectedIndex = -1;
                lstAvailableFields.SelectedItems.Clear();
                lstAvailableFields.SelectedIndexChanged += new EventHandler(lstAvailableFields_SelectedIndexChanged);
                lstAvailableFields.DoubleClick += new EventHandler(lstAvailableFields_DoubleClick);
                lstMultiSeparators.SelectedIndexChanged -= new EventHandler(lstMultiSeparators_SelectedIndexChanged);
                lstMultiSeparators.DoubleClick -= new EventHandler(lstMultiSeparators_DoubleClick);
                lstMultiSeparators.SelectedIndex = -1;
                lstMultiSeparators.ClearSelected();
                lstMultiSeparators.SelectedIndexChanged += new EventHandler(lstMultiSeparators_SelectedIndexChanged);
                lstMultiSeparators.DoubleClick += new EventHandler(lstMultiSeparators_DoubleClick);
                isTobehandled = true;
                // Updates Up and Down for the new position, which is why the Move routines do not
                // call enableButtons themselves.
                enableButtons();
            }
        }

        /// <summary>
        /// Shows a tooltip with the full display name of the entry under the mouse. The row is Y
        /// divided by ItemHeight plus TopIndex: with ItemHeight 16, Y of 40 and TopIndex 2 this
        /// gives 40 / 16 = 2, plus 2 = row 4.
        /// </summary>
        private void lstDataFormat_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ListBox functionListBox = (ListBox)sender;
                int index = -1;
                ArrayList dataSource = new ArrayList();

                if (!(functionListBox.DataSource == null)) dataSource = (ArrayList)functionListBox.DataSource;

                if (functionListBox.Items.Count > 0)
                {
                    // Guards the division; index stays -1 and the tooltip is hidden when
                    // ItemHeight is 0.
                    if (functionListBox.ItemHeight != 0)
                    {
                        index = e.Y / functionListBox.ItemHeight;
                        index += functionListBox.TopIndex;
                    }

                    if (index >= 0 && index < functionListBox.Items.Count)
                    {
                        ConfigReader.GenericDataFields genObjData = (ConfigReader.GenericDataFields)dataSource[index];

                        // The tooltip is set only when the text changes, so moving within one row
                        // does not reset it each time.
                        if (String.Compare(listtoolTip.GetToolTip(functionListBox), genObjData.DisplayName.ToString()) != 0)
                        {
                            listtoolTip.SetToolTip(functionListBox, genObjData.DisplayName.ToString());
                        }
                    }
                    else
                    {
                        // The pointer is below the last row or the index is out of range, so no
                        // tooltip is shown.
                        listtoolTip.Hide(functionListBox);
                    }

                }
            }
            catch (Exception eo)
            {
            }
        }

        /// <summary>
        /// Same row calculation as lstDataFormat_MouseMove, applied to the data field list so long
        /// field names can be read.
        /// </summary>
        private void lstAvailableFields_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ListBox functionListBox = (ListBox)sender;
                int index = -1;
                ArrayList dataSource = new ArrayList();

                if (!(functionListBox.DataSource == null)) dataSource = (ArrayList)functionListBox.DataSource;

                if (functionListBox.Items.Count > 0)
                {
                    if (functionListBox.ItemHeight != 0)
                    {
                        index = e.Y / functionListBox.ItemHeight;
                        index += functionListBox.TopIndex;
                    }

                    if (index >= 0 && index < functionListBox.Items.Count)
                    {
                        ConfigReader.GenericDataFields genObjData = (ConfigReader.GenericDataFields)dataSource[index];

                        if (String.Compare(listtoolTip.GetToolTip(functionListBox), genObjData.DisplayName.ToString()) != 0)
                        {
                            listtoolTip.SetToolTip(functionListBox, genObjData.DisplayName.ToString());
                        }
                    }
                    else
                    {
                        listtoolTip.Hide(functionListBox);
                    }

                }
            }
            catch (Exception eo)
            {
            }
        }

        /// <summary>
        /// After a Yes, unbinds every entry, empties lstDateFormat unless a data field is selected
        /// (then it shows that field's formats), and resets the reader's load-all and show-all
        /// flags.
        /// </summary>
        private void cmdClearAll_Click(object sender, EventArgs e)
        {
            if (lstDataFormat.Items.Count > 0)
            {
                DialogResult result;
                result = MessageBox.Show(Constants.ERR_CLEAR, Constants.APP_TITILE, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    lstDataFormat.DataSource = null;
                    if (lstAvailableFields.SelectedIndex < 0)
                    {
                        if (lstDateFormat.Items.Count > 0) lstDateFormat.DataSource = null;
                        lstDateFormat.ClearSelected();
                    }
                    objConfigReader.bLoadAll = false;
                    objConfigReader.bShowAll = false;
                }
                // Runs after either answer; when the list was cleared it disables the buttons that
                // need entries.
                enableButtons();
            }

        }

        private void cmdDOWN_Click_1(object sender, EventArgs e)
        {
            // Moves the selected entry one place toward the end of the list.
            MoveSelectedItemDown(lstDataFormat);
        }

        /// <summary>
        /// Moves the selected entry up one place inside the bound ArrayList and rebinds it, keeping
        /// the moved entry selected. For [A, B, C] with index 2, C is removed and inserted at 1,
        /// giving [A, C, B] with index 1 selected. Index 0 or -1 changes nothing.
        /// </summary>
        private void MoveSelectedItemUp(ListBox Box)
        {
            int SelIndex = Box.SelectedIndex;
            ArrayList dataList = new ArrayList();

            if (!(Box.DataSource == null)) dataList = Box.DataSource as ArrayList;
            if (dataList.Count > 0)
            {
                if (SelIndex > 0)
                {
                    ConfigReader.GenericDataFields genObjxml = (ConfigReader.GenericDataFields)dataList[SelIndex];
                    dataList.RemoveAt(SelIndex);
                    dataList.Insert(SelIndex - 1, genObjxml);

                    Box.DataSource = null;
                    Box.DataSource = dataList;
                    Box.DisplayMember = Constants.IDS_DISP;
                    Box.ValueMember = Constants.IDS_VAL;
                    // The selection raises lstDataFormat_SelectedIndexChanged, which refreshes the
                    // formats shown and the Up and Down buttons.
                    Box.SelectedIndex = SelIndex - 1;
                }
            }
        }

        /// <summary>
        /// Mirror of MoveSelectedItemUp: for [A, B, C] with index 0 the result is [B, A, C] with
        /// index 1 selected; the last entry or no selection changes nothing.
        /// </summary>
        private void MoveSelectedItemDown(ListBox Box)
        {
            int SelIndex = Box.SelectedIndex;
            ArrayList dataList = new ArrayList();

            if (!(Box.DataSource == null)) dataList = Box.DataSource as ArrayList;
            if (dataList.Count > 0)
            {
                if ((SelIndex > -1) && (SelIndex < (dataList.Count - 1)))
                {
                    ConfigReader.GenericDataFields genObjxml = (ConfigReader.GenericDataFields)dataList[SelIndex];
                    dataList.RemoveAt(SelIndex);
                    dataList.Insert(SelIndex + 1, genObjxml);

                    Box.DataSource = null;
                    Box.DataSource = dataList;
                    Box.DisplayMember = Constants.IDS_DISP;
                    Box.ValueMember = Constants.IDS_VAL;
                    Box.SelectedIndex = SelIndex + 1;
                }
            }
        }

        private void cmdUP_Click_1(object sender, EventArgs e)
        {
            // Moves the selected entry one place toward the start of the list.
            MoveSelectedItemUp(lstDataFormat);
        }

        /// <summary>
        /// Creates the barcode control on first use, fills it through UpdateBarcode and shows it in
        /// FrmPrint. If the constructor throws, ezc stays null and the next click tries again after
        /// the missing-components message.
        /// </summary>
        private void cmdGenPDFPrgBarcode_Click(object sender, EventArgs e)
        {
            if (ezc == null)
            {
                try
                {
                    ezc = new EZConfigControl();
                    ezc.Compression = 0;
                    ezc.Encryption = true;
                }
                catch (Exception er)
                {
                    MessageBox.Show(Constants.ERR_COMPONENTS_MISSING, Constants.APP_TITILE);
                    return;
                }
            }

            // Clears content left by an earlier generation before the new data is written.
            ezc.Clear();

            if (UpdateBarcode())
                try
                {
                    // Shown modally with this form as owner, so the editor is blocked until the
                    // print window closes.
                    FrmPrint frm = new FrmPrint(ezc, Constants.APP_TITILE);
                    frm.ShowDialog(this);
                }
                catch (Exception er)
                {
                    MessageBox.Show(Constants.ERR_COMPONENTS_MISSING, Constants.APP_TITILE);
                }

        }

        /// <summary>
        /// Binds the reader's own ArrayList, so Add_field's indexing into DataSource reaches the
        /// reader's field objects; a null list leaves the ListBox unbound.
        /// </summary>
        private void BindAvailableFileds()
        {
            try
            {
                ArrayList dataSource = objConfigReader.ManageDataFields;

                if (dataSource != null)
                {
                    lstAvailableFields.DataSource = dataSource;
                    lstAvailableFields.DisplayMember = Constants.IDS_DISP;
                    lstAvailableFields.ValueMember = Constants.IDS_VAL;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Constants.ERR_CONFIG_FILE_COURRPTED, Constants.APP_TITILE);
            }
        }

        /// <summary>
        /// Binds the reader's separator list the same way; chkShowAll_CheckedChanged later rebinds
        /// it through the reader.
        /// </summary>
        private void BindSeperatorFields()
        {
            try
            {
                ArrayList dataSource = objConfigReader.ManageSeperatorField;
                if (dataSource != null)
                {
                    lstMultiSeparators.DataSource = dataSource;
                    lstMultiSeparators.DisplayMember = Constants.IDS_DISP;
                    lstMultiSeparators.ValueMember = Constants.IDS_VAL;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Constants.ERR_CONFIG_FILE_COURRPTED, Constants.APP_TITILE);
            }
        }

        /// <summary>
        /// Refills lstDateFormat from the reader's current format list. Both entry and format
        /// handlers are detached so rebinding and clearing the selection cannot run
        /// lstDateFormat_SelectedIndexChanged and overwrite the selected entry's format. A null or
        /// empty list just empties lstDateFormat.
        /// </summary>
        private void BindDateFormatFields()
        {
            try
            {
                ArrayList dataSource = objConfigReader.ManageDateFormat;

                if ((dataSource != null) && (dataSource.Count > 0))
                {
                    lstDataFormat.SelectedIndexChanged -= new EventHandler(lstDataFormat_SelectedIndexChanged);
                    lstDateFormat.SelectedIndexChanged -= new EventHandler(lstDateFormat_SelectedIndexChanged);

                    lstDateFormat.DataSource = null;
                    lstDateFormat.DataSource = dataSource;
                    lstDateFormat.SelectedItems.Clear();
                    lstDateFormat.ClearSelected();
                    lstDateFormat.DisplayMember = Constants.IDS_DISP;
                    lstDateFormat.ValueMember = Constants.IDS_VAL;
                    lstDataFormat.SelectedIndexChanged += new EventHandler(lstDataFormat_SelectedIndexChanged);
                    lstDateFormat.SelectedIndexChanged += new EventHandler(lstDateFormat_SelectedIndexChanged);
                }
                else
                {
                    lstDataFormat.SelectedIndexChanged -= new EventHandler(lstDataFormat_SelectedIndexChanged);
                    lstDateFormat.DataSource = null;
                    lstDataFormat.SelectedIndexChanged += new EventHandler(lstDataFormat_SelectedIndexChanged);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Constants.ERR_CONFIG_FILE_COURRPTED, Constants.APP_TITILE);
            }
        }

        /// <summary>
        /// Double-clicking a format removes it from the selected entry by setting IDS_N_VALUE and
        /// deselects the format list. Both handlers stay detached throughout, so the deselection is
        /// not written back as a format change.
        /// </summary>
        private void lstDateFormat_DoubleClick(object sender, EventArgs e)
        {
            lstDataFormat.SelectedIndexChanged -= new EventHandler(lstDataFormat_SelectedIndexChanged);
            lstDateFormat.SelectedIndexChanged -= new EventHandler(lstDateFormat_SelectedIndexChanged);
            if (lstDateFormat.SelectedIndex != -1 && lstDataFormat.SelectedIndex != -1)
            {
                lstDateFormat.SelectedIndex = -1;
                ArrayList OrderByList = new ArrayList();
                if (!(lstDataFormat.DataSource == null)) OrderByList = lstDataFormat.DataSource as ArrayList;
                ConfigReader.GenericDataFields OrderByObj = (ConfigReader.GenericDataFields)OrderByList[lstDataFormat.SelectedIndex];
                OrderByObj.SelectedFormat = Constants.IDS_N_VALUE;
                lstDataFormat.DisplayMember = Constants.IDS_DISP;
                lstDataFormat.ValueMember = Constants.IDS_VAL;
                lstDataFormat.DataSource = OrderByList;
            }
            lstDateFormat.SelectedIndex = -1;
            lstDataFormat.SelectedIndexChanged += new EventHandler(lstDataFormat_SelectedIndexChanged);
            lstDateFormat.SelectedIndexChanged += new EventHandler(lstDateFormat_SelectedIndexChanged);
        }

        /// <summary>
        /// Loads entries from a chosen XML file through the reader. On success it updates the
        /// buttons, ticks Show All when the reader set bLoadAll, selects the last entry and shows
        /// the path in the status label. Any exception shows the generic failure message.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {

            try
            {

                OpenFileDialog objOpenDialog = new OpenFileDialog();

                objOpenDialog.DefaultExt = ".xml";

                objOpenDialog.Filter = "xml(*.xml)|*.xml";

                objOpenDialog.ShowDialog();

                String strpath = objOpenDialog.FileName;

                // The dialog result is not checked; a cancelled dialog leaves no existing file
                // name, so this return also covers cancel.
                if (!File.Exists(strpath))
                {
                    return;
                }

                if (!objOpenDialog.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(Constants.ERR_INVALID_FILE, Constants.APP_TITILE);
                    return;
                }

                bool istrue = objConfigReader.loadFormats(lstDataFormat, strpath);
                if (istrue)
                {
                    enableButtons();
                    if (objConfigReader.bLoadAll)
                    {
                        // Ticking the box raises chkShowAll_CheckedChanged, which rebinds the
                        // separator list with every separator.
                        chkShowAll.Checked = true;
                    }
                    // Selecting the last entry runs lstDataFormat_SelectedIndexChanged, which
                    // shows that entry's formats.
                    lstDataFormat.SelectedIndex = lstDataFormat.Items.Count - 1;
                    lblStatus.Text = Constants.STATUS_LOAD + strpath;
                    lblStatus.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Constants.ERR_OPFAIL, Constants.APP_TITILE);
            }
        }

        /// <summary>
        /// Saves the entries to a chosen XML file and records the outcome in isSaved for
        /// frmMain_Exit. Cancel, a wrong extension, an empty list or an exception all leave isSaved
        /// false.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                isSaved = false;
                lblStatus.Visible = false;
                ListBox OrderByList = (ListBox)this.Controls["lstDataFormat"];

                if (OrderByList.Items.Count > 0)
                {
                    SaveFileDialog objSaveDialog = new SaveFileDialog();
                    objSaveDialog.AddExtension = true;
                    objSaveDialog.DefaultExt = ".xml";
                    objSaveDialog.Filter = "xml(*.xml)|*.xml";
                    objSaveDialog.FileName = Constants.IDS_SAVE_FILE_NAME;

                    if (objSaveDialog.ShowDialog() != DialogResult.OK) return;

                    if (!objSaveDialog.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        MessageBox.Show(Constants.ERR_INVALID_FORMAT, Constants.APP_TITILE);
                        return;
                    }

                    // The reader writes the bound entries in their displayed order.
                    isSaved = objConfigReader.saveFormats(OrderByList, objSaveDialog.FileName);
                }
                else
                {
                    MessageBox.Show(Constants.ERR_INVALID_FORMAT, Constants.APP_TITILE);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Constants.ERR_INVALID_FORMAT, Constants.APP_TITILE);
            }
        }

        /// <summary>
        /// With entries present, asks whether to save before closing. Yes runs the save and keeps
        /// the form open unless it succeeded, for example when the save dialog is cancelled; No
        /// closes without saving.
        /// </summary>
        private void frmMain_Exit(object sender, FormClosingEventArgs e)
        {
            if (lstDataFormat.Items.Count > 0)
            {
                DialogResult result;
                result = MessageBox.Show(Constants.MSG_ON_EXIT, Constants.APP_TITILE, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // btnSave_Click does not use its event arguments, so passing null is enough
                    // here.
                    btnSave_Click(sender, null);
                    e.Cancel = !isSaved;
                }
            }
        }

        public void chkShowAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // The flag is stored before rebinding, since bindAllSeparators fills the separator
            // list and receives no other input here.
            objConfigReader.bShowAll = chkShowAll.Checked;
            objConfigReader.bindAllSeparators(lstMultiSeparators);
        }
    }
}
