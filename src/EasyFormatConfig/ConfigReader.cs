/*
 * Reads Config.xml from the executable's folder and turns its Fields, Seperators, Formats and
 * MenuCmd sections into GenericDataFields lists and plain strings, and saves or reloads a user's
 * chosen fields as a separate XML file. populateDataFields fills the field list, the separators
 * marked ShowAlways="true" and the menu strings. bindAllSeparators and loadFormats push their
 * results into a WinForms ListBox through BindFields, which appends or replaces depending on the
 * shared bShowAll flag. populateDateFields and getLinkFieldFromValue re-read the file on every
 * call. The list-building methods report failures in message boxes, while the two lookups have no
 * catch of their own.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace EasyFormatConfig
{
    /// <summary>
    /// Holds the parsed configuration between calls, so callers read the Manage* lists and menu
    /// strings only after the matching populate or bind method has run.
    /// </summary>
    class ConfigReader
    {
        /// <summary>
        /// Selects which separators bindAllSeparators returns, and makes BindFields append to the
        /// list's current items instead of replacing them; loadFormats sets it to false.
        /// </summary>
        public bool bShowAll = false;
        /// <summary>
        /// Set to true by loadFormats when a loaded separator has ShowAlways="false"; this class
        /// never sets it back to false.
        /// </summary>
        public  bool bLoadAll = false;

        /// <summary>
        /// Each list holds GenericDataFields and is null when its section is missing from the file,
        /// so readers must check for null.
        /// </summary>
        ArrayList storeDataFields;
        ArrayList storeSeperatorField;
        ArrayList storeDateFormat;

        /// <summary>
        /// Filled from MenuCmd attributes by populateDataFields; a missing attribute becomes an
        /// empty string.
        /// </summary>
        String strMenuId;
        String strPluginId;
        String strEOC;
        String strPrefix;
        String strSuffix;

        public ArrayList ManageDataFields
        {
            get
            {
                return storeDataFields;
            }
        }
        public ArrayList ManageSeperatorField
        {
            get
            {
                return storeSeperatorField;
            }
        }
        public ArrayList ManageDateFormat
        {
            get
            {
                return storeDateFormat;
            }
        }
        public String MenuId
        {
            get
            {
                return strMenuId;
            }
        }
        public String PluginId
        {
            get
            {
                return strPluginId;
            }
        }
        public String EOC
        {
            get
            {
                return strEOC;
            }
        }
        public String Prefix
        {
            get
            {
                return strPrefix;
            }
        }
        public String Suffix
        {
            get
            {
                return strSuffix;
            }
        }

        /// <summary>
        /// Binds to the given ListBox the separators not already shown by default. bShowAll picks
        /// the half: when it is false, it keeps entries whose ShowAlways is anything but "false".
        /// When it is true, it keeps those whose ShowAlways is anything but "true", appended after
        /// the list's current items.
        /// </summary>
        public void bindAllSeparators(ListBox lstMultiSeparators)
        {
            // bool.ToString gives "True"/"False", lowered here so it matches the attribute text
            // exactly; the comparison below is case-sensitive.
            string strAll = bShowAll.ToString().ToLower();
            try
            {
                // getHomePath ends in "/", so the file name can be appended directly.
                string strConfigFilePath = getHomePath() + Constants.IDS_FILE_NAME;
                if (!File.Exists(strConfigFilePath))
                {
                    MessageBox.Show(Constants.MSG_CONFIG_FILE_NOT_FOUND, Constants.APP_TITILE);
                    return;
                }
                //Load XML document
                XmlDocument xmlReader = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched while loading.
                xmlReader.XmlResolver = null;
                xmlReader.Load(strConfigFilePath);

                //Select main node
                XmlNode xmlMainNode = xmlReader.SelectSingleNode("//" + Constants.IDS_NODE_PROGRAMCONFIG);
                if (xmlMainNode != null)
                {
                    if (xmlMainNode[Constants.IDS_NODE_SEPERATOR] != null)
                    {
                        //Select child node
                        XmlNodeList xmlChildNode = xmlMainNode[Constants.IDS_NODE_SEPERATOR].ChildNodes;

                        storeSeperatorField = new ArrayList();

                        foreach (XmlNode node in xmlChildNode)
                        {
                            // A separator without a ShowAlways, name or value attribute throws
                            // here, which the catch reports as a corrupted configuration.
                            if (node.NodeType != XmlNodeType.Comment && node.Attributes[Constants.IDS_SHOW_ATTRIBUTE].Value.ToString() != strAll)
                            {
                                storeSeperatorField.Add(new GenericDataFields(node.Attributes[Constants.IDS_NODE_NAME].Value.ToString(), node.Attributes[Constants.IDS_SEPERATOR_ATTRIBUTE].Value.ToString()));
                            }
                        }
                    }
                    else
                    {
                        storeSeperatorField = null;
                    }
                    // Also runs when the section is missing, passing null, so BindFields rebinds
                    // the list with only the items it keeps.
                    BindFields(storeSeperatorField, lstMultiSeparators);
                }
            }            
            catch (Exception)
            {
                MessageBox.Show(Constants.ERR_CONFIG_FILE_COURRPTED, Constants.APP_TITILE);
            }
        }

        /// <summary>
        /// Writes the ListBox items as &lt;ProgConfig&gt;&lt;SelectedFields&gt;&lt;Field name=...
        /// format=.../&gt;&lt;/SelectedFields&gt;&lt;/ProgConfig&gt;. It returns true only if at
        /// least one item was written. An empty list, or any item that is not a GenericDataFields,
        /// shows the invalid-format message and returns false.
        /// </summary>
        public bool saveFormats(ListBox tempListBox, String strFileName)
        {
            try
            {
                if (tempListBox.Items.Count > 0)
                {
                    GenericDataFields objGenericField;

                    //using xml text writer for nodes writing
                    XmlTextWriter xmlWriteConfig = new XmlTextWriter(strFileName, System.Text.Encoding.UTF8);

                    xmlWriteConfig.WriteStartDocument();
                    xmlWriteConfig.WriteStartElement(Constants.SAVE_HEADER);
                    xmlWriteConfig.WriteStartElement(Constants.SELECTED_FIELDS);

                    // Items are written in list order, which loadFormats later restores.
                    for (int loopVar = 0; loopVar <= tempListBox.Items.Count - 1; loopVar++)
                    {
                        objGenericField = (GenericDataFields)tempListBox.Items[loopVar];
                        xmlWriteConfig.WriteStartElement(Constants.IDS_FIELD);
                        xmlWriteConfig.WriteAttributeString(Constants.IDS_NODE_NAME, objGenericField.DisplayName);
                        // A field with no link has no selectable format, so "N" is stored whatever
                        // SelectedFormat holds.
                        if (objGenericField.LinkFields == null || objGenericField.LinkFields == Constants.IDS_N_VALUE)
                        {
                            xmlWriteConfig.WriteAttributeString(Constants.IDS_FORMAT, Constants.IDS_N_VALUE);
                        }
                        else
                        {
                            xmlWriteConfig.WriteAttributeString(Constants.IDS_FORMAT, objGenericField.SelectedFormat);
                        }
                        xmlWriteConfig.WriteEndElement();
                    }
                    xmlWriteConfig.WriteEndElement();
                    xmlWriteConfig.WriteEndElement();
                    xmlWriteConfig.WriteEndDocument();
                    xmlWriteConfig.Close();
                    return true;
                }
                else
                {
                    MessageBox.Show(Constants.ERR_INVALID_FORMAT, Constants.APP_TITILE);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Constants.ERR_INVALID_FORMAT, Constants.APP_TITILE);
            }
            return false;
        }

        /// <summary>
        /// Rebuilds a saved selection by matching each saved Field name against Config.xml, first
        /// in Fields, then in Seperators. Any name found in neither, a child element not named
        /// Field, or a file without a ProgConfig node shows the invalid-file message and returns
        /// false, leaving the ListBox unchanged. A missing SelectedFields element or attribute
        /// throws and ends the same way through the catch.
        /// </summary>
        public bool loadFormats(ListBox lstDataFormat, String strFileName)
        {
            try
            {

                XmlDocument xmlConfigFile = new XmlDocument();
                XmlDocument xmlTemplateFile = new XmlDocument();
                xmlConfigFile.XmlResolver = null;
                xmlTemplateFile.XmlResolver = null;
                xmlTemplateFile.Load(strFileName);
                xmlConfigFile.Load(getHomePath() + Constants.IDS_FILE_NAME);
                //Select main node
                XmlNode xmlNode = xmlTemplateFile.SelectSingleNode("//" + Constants.IDS_NODE_PROGRAMCONFIG);
                if (xmlNode != null)
                {
                    //Select child node
                    XmlNodeList xmlSelectNodes = xmlNode[Constants.SELECTED_FIELDS].ChildNodes;
                    ArrayList arrLoadFields = new ArrayList();
                    bool bFound = false;
                    foreach (XmlNode node in xmlSelectNodes)
                    {
                        bFound = false;
                        if (node.NodeType != XmlNodeType.Comment)
                        {
                            if (node.Name != Constants.IDS_FIELD)
                            {
                                MessageBox.Show(Constants.ERR_INVALID_FILE, Constants.APP_TITILE);
                                return false;
                            }
                            else
                            {
                                // Cleared so that BindFields replaces the list with the loaded
                                // fields instead of appending them.
                                bShowAll = false;
                                XmlNode xmlMainNode = xmlConfigFile.SelectSingleNode("//" + Constants.IDS_NODE_FIELD);

                                for (int loopVar = 0; loopVar < xmlMainNode.ChildNodes.Count; loopVar++)
                                {
                                    if (xmlMainNode.ChildNodes[loopVar].NodeType != XmlNodeType.Comment)
                                    {
                                        // Matching is by the name attribute, exact and
                                        // case-sensitive; the first match wins.
                                        if (xmlMainNode.ChildNodes[loopVar].Attributes[Constants.IDS_NODE_NAME].Value.ToString() == node.Attributes[Constants.IDS_NODE_NAME].Value.ToString())
                                        {
                                            string strFormat = node.Attributes[Constants.IDS_FORMAT].Value.ToString();
                                            GenericDataFields objGenericField = new GenericDataFields(xmlMainNode.ChildNodes[loopVar].Attributes[Constants.IDS_NODE_NAME].Value.ToString(), xmlMainNode.ChildNodes[loopVar].Attributes[Constants.IDS_SEPERATOR_ATTRIBUTE].Value.ToString(), xmlMainNode.ChildNodes[loopVar].Attributes[Constants.IDS_NODE_LINK]?.Value);
                                            // A saved format of "N" or a missing format leaves the
                                            // field with no format selected. Any other text is
                                            // taken as the chosen format without checking it
                                            // against Formats.
                                            if (strFormat != null && strFormat != Constants.IDS_N_VALUE)
                                            {
                                                objGenericField.SelectedFormat = strFormat;
                                            }
                                            else
                                            {
                                                objGenericField.SelectedFormat = Constants.IDS_N_VALUE;
                                            }
                                            if (objGenericField != null)
                                            {
                                                arrLoadFields.Add(objGenericField);
                                            }
                                            bFound = true;
                                            break;
                                        }
                                    }
                                }
                                if (!bFound)
                                {
                                    // Separators are looked up only after the field search fails,
                                    // so a name present in both sections loads as a field.
                                    xmlMainNode = xmlConfigFile.SelectSingleNode("//" + Constants.IDS_NODE_SEPERATOR);
                                    for (int loopVar = 0; loopVar < xmlMainNode.ChildNodes.Count; loopVar++)
                                    {
                                        if (xmlMainNode.ChildNodes[loopVar].NodeType != XmlNodeType.Comment)
                                        {
                                            if (xmlMainNode.ChildNodes[loopVar].Attributes[Constants.IDS_NODE_NAME].Value.ToString() == node.Attributes[Constants.IDS_NODE_NAME].Value.ToString())
                                            {
                                                GenericDataFields objGenericField = new GenericDataFields(xmlMainNode.ChildNodes[loopVar].Attributes[Constants.IDS_NODE_NAME].Value.ToString(), xmlMainNode.ChildNodes[loopVar].Attributes[Constants.IDS_SEPERATOR_ATTRIBUTE].Value.ToString());
                                                objGenericField.SelectedFormat = Constants.IDS_N_VALUE;
                                                if (objGenericField != null)
                                                {
                                                    arrLoadFields.Add(objGenericField);
                                                    // A loaded separator that is not shown by default
                                                    // sets bLoadAll, telling the caller the selection
                                                    // uses a hidden separator.
                                                    if (xmlMainNode.ChildNodes[loopVar].Attributes[Constants.IDS_NODE_SHOW_ALL].Value.ToString() == Constants.IDS_FALSE)
                                                    {
                                                        bLoadAll = true;
                                                    }
                                                }
                                                bFound = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (!bFound)
                                {
                                    MessageBox.Show(Constants.ERR_INVALID_FILE, Constants.APP_TITILE);
                                    return false;
                                }
                            }
                        }
                    }
                    // Reached only when every saved entry matched, so the ListBox is replaced all
                    // at once or not at all.
                    BindFields(arrLoadFields, lstDataFormat);

                    return true;
                }
                else
                {
                    MessageBox.Show(Constants.ERR_INVALID_FILE, Constants.APP_TITILE);
                    return false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Constants.ERR_INVALID_FILE, Constants.APP_TITILE);
                return false;
            }
        }

        /// <summary>
        /// Binds a fresh ArrayList as DataSource. Assigning a new object makes the ListBox rebind
        /// rather than keep a stale view. When bShowAll is set and the list already has items, the
        /// current DataSource entries come first. For example, 2 existing items plus 3 loaded ones
        /// bind 5 in that order.
        /// </summary>
        private void BindFields(ArrayList loadFields, ListBox lstDataFormat)
        {
            try
            {
                ArrayList arrLoadFields = new ArrayList();
                if (bShowAll && lstDataFormat.Items.Count > 0)
                {
                    // Assumes the current DataSource is an ArrayList; any other type throws and is
                    // reported as a corrupted configuration.
                    arrLoadFields.AddRange((ArrayList)lstDataFormat.DataSource);
                }
                if (loadFields != null) arrLoadFields.AddRange(loadFields);
                if (arrLoadFields != null)
                {
                    lstDataFormat.DataSource = arrLoadFields;
                    // These names must match the DisplayName and ValueName properties of
                    // GenericDataFields for the binding to work.
                    lstDataFormat.DisplayMember = Constants.IDS_DISP;
                    lstDataFormat.ValueMember = Constants.IDS_VAL;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Constants.ERR_CONFIG_FILE_COURRPTED, Constants.APP_TITILE);
            }
        }

        /// <summary>
        /// Loads the Fields section, the separators with ShowAlways="true" and the MenuCmd strings
        /// into this object's state. File and XML errors end the process: a missing file shows the
        /// not-found message, and the load then throws FileNotFoundException, which exits silently.
        /// Any other exception only shows its message, leaving whatever state was set before it.
        /// </summary>
        public void populateDataFields()
        {
            try
            {
                string strConfigFilePath = getHomePath() + Constants.IDS_FILE_NAME;
                if (!File.Exists(strConfigFilePath))
                {
                    MessageBox.Show(Constants.MSG_CONFIG_FILE_NOT_FOUND, Constants.APP_TITILE);
                }
                //Load XML document
                XmlDocument xmlReader = new XmlDocument();
                xmlReader.XmlResolver = null;
                xmlReader.Load(strConfigFilePath);

                //Select main node
                XmlNode xmlMainNode = xmlReader.SelectSingleNode("//" + Constants.IDS_NODE_PROGRAMCONFIG);
                if (xmlMainNode != null)
                {
                    if (xmlMainNode[Constants.IDS_NODE_FIELD] != null)
                    {
                        //Select child node
                        XmlNodeList xmlChildNode = xmlMainNode[Constants.IDS_NODE_FIELD].ChildNodes;

                        storeDataFields = new ArrayList();

                        foreach (XmlNode node in xmlChildNode)
                        {
                            if (node.NodeType != XmlNodeType.Comment)
                            {
                                // A field carries a link only when the attribute exists. The
                                // three-argument constructor turns an empty link into "N", so
                                // link-less fields always report "N".
                                if (node.Attributes[Constants.IDS_NODE_LINK] != null)
                                {
                                    storeDataFields.Add(new GenericDataFields(node.Attributes[Constants.IDS_NODE_NAME].Value.ToString(), node.Attributes[Constants.IDS_FIELD_ATTRIBUTE].Value.ToString(), node.Attributes[Constants.IDS_NODE_LINK].Value.ToString()));
                                }
                                else
                                {
                                    storeDataFields.Add(new GenericDataFields(node.Attributes[Constants.IDS_NODE_NAME].Value.ToString(), node.Attributes[Constants.IDS_FIELD_ATTRIBUTE].Value.ToString()));
                                }
                            }
                        }
                    }
                    else
                    {
                        storeDataFields = null;
                    }
                    if (xmlMainNode[Constants.IDS_NODE_SEPERATOR] != null)
                    {
                        //Select child node
                        XmlNodeList xmlChildNode = xmlMainNode[Constants.IDS_NODE_SEPERATOR].ChildNodes;

                        storeSeperatorField = new ArrayList();

                        foreach (XmlNode node in xmlChildNode)
                        {
                            // Unlike bindAllSeparators, this keeps only separators whose
                            // ShowAlways is exactly "true".
                            if (node.NodeType != XmlNodeType.Comment && node.Attributes[Constants.IDS_SHOW_ATTRIBUTE].Value.ToString() == Constants.IDS_TRUE)
                            {
                                storeSeperatorField.Add(new GenericDataFields(node.Attributes[Constants.IDS_NODE_NAME].Value.ToString(), node.Attributes[Constants.IDS_SEPERATOR_ATTRIBUTE].Value.ToString()));
                            }
                        }
                    }
                    else
                    {
                        storeSeperatorField = null;
                    }

                    // Each attribute is optional; absent ones become empty strings rather than
                    // null.
                    if (xmlMainNode[Constants.IDS_TAG_MENUCMD] != null)
                    {
                        if (xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_MENUID] != null)
                        {
                            strMenuId = xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_MENUID].Value.ToString();
                        }
                        else
                        {
                            strMenuId = "";
                        }
                        if (xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_PLUGINID] != null)
                        {
                            strPluginId = xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_PLUGINID].Value.ToString();
                        }
                        else
                        {
                            strPluginId = "";
                        }

                        if (xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_EOC] != null)
                        {
                            strEOC = xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_EOC].Value.ToString();
                        }
                        else
                        {
                            strEOC = "";
                        }

                        if (xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_PREFIX] != null)
                        {
                            strPrefix = xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_PREFIX].Value.ToString();
                        }
                        else
                        {
                            strPrefix = "";
                        }

                        if (xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_SUFFIX] != null)
                        {
                            strSuffix = xmlMainNode[Constants.IDS_TAG_MENUCMD].Attributes[Constants.IDS_TAG_SUFFIX].Value.ToString();
                        }
                        else
                        {
                            strSuffix = "";
                        }
                    }
                    else
                    {
                        strMenuId = "";
                        strPluginId = "";
                        strSuffix = "";
                        strPrefix = "";
                    }
                }
                else
                {
                }
            }
            catch (FileNotFoundException)
            {
                Environment.Exit(0);
            }
            catch (System.FieldAccessException)
            {
                MessageBox.Show(Constants.MSG_CONFIG_FILE_NOT_ACESSIBLE, Constants.APP_TITILE);
                Environment.Exit(0);
            }
            catch (XmlException)
            {
                MessageBox.Show(Constants.ERR_CONFIG_FILE_COURRPTED, Constants.APP_TITILE);
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Constants.APP_TITILE);

            }
        }

        public void populateDateFields(String linkvalue)
        {
            #region Test
            string strConfigFilePath = getHomePath() + Constants.IDS_FILE_NAME;
            if (!File.Exists(strConfigFilePath))
            {
                MessageBox.Show(Constants.MSG_CONFIG_FILE_NOT_FOUND, Constants.APP_TITILE);
            }
            //Load XML document
            XmlDocument xmlReader = new XmlDocument();
            xmlReader.XmlResolver = null;
            xmlReader.Load(strConfigFilePath);
            string[] strArrLink = null;
            if (linkvalue.Contains(","))
            {
                strArrLink = linkvalue.Split(',');
            }
            else
            {
                strArrLink = new string[1];
                strArrLink[0] = linkvalue;
                // A single "N" means the field has no formats. The old list is emptied in place
                // and kept, instead of being replaced.
                if (linkvalue == Constants.IDS_N_VALUE)
                {
                    if (storeDateFormat != null)
                        storeDateFormat.Clear();
                    return;
                }
            }
            storeDateFormat = new ArrayList();

            foreach (string strlink in strArrLink)
            {
                string strDateFormat = "/ProgConfig/Formats/Format[@id='" + strlink.Trim() + "']";
                XmlNode xmlMainNode = xmlReader.SelectSingleNode(strDateFormat);
                if (xmlMainNode != null && xmlMainNode.Attributes[Constants.IDS_NODE_NAME] != null && xmlMainNode.Attributes[Constants.IDS_FIELD_ATTRIBUTE] != null)
                    storeDateFormat.Add(new GenericDataFields(xmlMainNode.Attributes[Constants.IDS_NODE_NAME].Value.ToString(), xmlMainNode.Attributes[Constants.IDS_FIELD_ATTRIBUTE].Value.ToString()));
            }
            #endregion
        }

        /// <summary>
        /// Returns the link attribute of the Field whose value attribute equals the trimmed
        /// argument. It returns null when the file is missing or nothing matches. A matching Field
        /// must carry a link attribute, since the lookup is not guarded.
        /// </summary>
        public String getLinkFieldFromValue(String value)
        {
            string strConfigFilePath = getHomePath() + Constants.IDS_FILE_NAME;
            if (!File.Exists(strConfigFilePath))
            {
                MessageBox.Show(Constants.MSG_CONFIG_FILE_NOT_FOUND, Constants.APP_TITILE);
                return null;
            }
            //Load XML document
            XmlDocument xmlReader = new XmlDocument();
            xmlReader.XmlResolver = null;
            xmlReader.Load(strConfigFilePath);
            string strLink = "/ProgConfig/Fields/Field[@value='" + value.Trim() + "']";
            XmlNode xmlMainNode = xmlReader.SelectSingleNode(strLink);
            if (xmlMainNode != null)
            {
                return xmlMainNode.Attributes[Constants.IDS_NODE_LINK].Value.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the executable's folder with forward slashes and a trailing slash. For example,
        /// C:\Apps\Tool\app.exe gives "C:/Apps/Tool/". If the path has no backslash, LastIndexOf
        /// returns -1 and the result is "", so the config name is used as a relative path.
        /// </summary>
        public string getHomePath()
        {
            string strPath = Application.ExecutablePath;
            int nPos = strPath.LastIndexOf('\\');
            string strRetPath = strPath.Substring(0, nPos + 1);
            strRetPath = strRetPath.Replace('\\', '/');
            return strRetPath;
        }

        /// <summary>
        /// One entry in a bound ListBox: DisplayName is shown, ValueName is the bound value, and
        /// LinkFields holds the comma-separated Format ids or "N" for none.
        /// </summary>
        public class GenericDataFields
        {
            String strDisplayName;
            String strValueName;
            String strLinkValues;
            String strSelectedFormat;

            public String SelectedFormat
            {
                get
                {
                    return strSelectedFormat;
                }
                set
                {
                    strSelectedFormat = value;
                }
            }

            public String LinkFields
            {
                get
                {
                    return strLinkValues;
                }
                set
                {
                    strLinkValues = value;
                }
            }

            public GenericDataFields(String strdisplayname, String strvaluename)
            {
                strDisplayName = strdisplayname;
                strValueName = strvaluename;
                // "N" marks both "no link" and "no format chosen"; saveFormats and loadFormats
                // test for it.
                strLinkValues = Constants.IDS_N_VALUE;
                strSelectedFormat = Constants.IDS_N_VALUE;
            }

            public GenericDataFields(String strdisplayname, String strvaluename, String linkvalues)
            {
                strDisplayName = strdisplayname;
                strValueName = strvaluename;
                // Null and empty links both become "N", so LinkFields is never empty when built
                // through this constructor.
                if (linkvalues != "" && linkvalues != null)
                    strLinkValues = linkvalues;
                else
                    strLinkValues = Constants.IDS_N_VALUE;
                strSelectedFormat = Constants.IDS_N_VALUE;
            }

            public String DisplayName
            {
                get
                {
                    return strDisplayName;
                }
            }

            public String ValueName
            {
                get
                {
                    return strValueName;
                }
            }
        }
    }
}
