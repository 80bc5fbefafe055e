/*
 * Holds the user-facing message strings, the element and attribute names read from Config.xml and
 * saved selection files, and file names. ConfigReader's lookups only work while these names match
 * the XML exactly.
 */
namespace EasyFormatConfig
{
    class Constants
    {

        public const string ERR_GEN_EXCEPTION = "Error Occurred, data is in log file";
        public const string ERR_GEN_EXCEPTION_UNLOGGED = "Error Occurred, data is not in log file";
        /// <summary>
        /// This is an instance field, not a const, so it is built when a Constants object is
        /// created. It follows the pattern "ConfigurationLogDdd_mm_yyyyThh_mm_ss.txt", with the
        /// day, month, hour, minute and second padded to two digits.
        /// </summary>
        public string LOG_FILE_NAME = "ConfigurationLog" + "D" + System.DateTime.Now.Day.ToString().PadLeft(2, '0') + "_" + System.DateTime.Now.Month.ToString().PadLeft(2, '0') + "_" + System.DateTime.Now.Year.ToString() + "T" + System.DateTime.Now.Hour.ToString().PadLeft(2, '0') + "_" + System.DateTime.Now.Minute.ToString().PadLeft(2, '0') + "_" + System.DateTime.Now.Second.ToString().PadLeft(2, '0') + ".txt";
        public const string MSG_UNABLE_TOREAD_CONFIG_FILE = "Unable to read config file";
        public const string MSG_CONFIG_FILE_NOT_FOUND = "Configuration file not found.Try reinstalling Configuration Utility";
        public const string MSG_CONFIG_FILE_NOT_ACESSIBLE = "Configuration file not acessible.Try reinstalling Configuration Utility";
        public const string MSG_CONFIG_FILE_CANNOT_CREATED = "Configuration file cannot be created";
        public const string MSG_TIMEOUT_NOT_INTEGER = "The timeout specified is not an integer";
        public const string MSG_UNABLE_TO_WRITE_INLOGFILE = "Unable to write into log file";
        public const string MSG_ERR_READING_CONFIG_FILE = "Error in configuration file";
        public const string MSG_ERR_READING_CONFIG_FILE_UNLOGGED = "Error in configuration file";
        public const string ERR_IMPORPER_FORMAT_DATA = "The data is not in proper format";
        public const string ERR_IMPORPER_VALUE_SET = "Improper value set";

        public const string ERR_CONFIG_FILE_COURRPTED = "Unable to read configuration file.Please re-install application";
        public const string ERR_NO_DATAFIELDS = "Please select data fields to generate barcode";
        public const string ERR_INVALID_FORMAT = "Unable to save file in the specified format.";
        public const string ERR_INVALID_FILE = "Unable to load the file because it is either not a supported file type or the file has been corrupted.";
        public const string ERR_CLEAR = "Are you sure you want to clear all selected field(s)?";
        public const string ERR_FILE_OPEN = "No file selected to open";

        public const string ERR_OPFAIL = "Operation failed";
        public const string ERR_PREVFAIL = "Unable to perform the operation";
        public const string STATUS_LOAD = "Loaded ";

        /// <summary>
        /// Section element names under the ProgConfig root; the spelling "Seperators" must match
        /// the file.
        /// </summary>
        public const string IDS_NODE_FIELD = "Fields";
        public const string IDS_NODE_SEPERATOR = "Seperators";
        public const string IDS_NODE_PROGRAMCONFIG = "ProgConfig";
        /// <summary>
        /// Fields and separators both store their value in an attribute called "value", so these
        /// two constants share one string.
        /// </summary>
        public const string IDS_FIELD_ATTRIBUTE = "value";
        public const string IDS_SEPERATOR_ATTRIBUTE = "value";
        public const string IDS_DATE_FORMAT = "Formats";
        public const string IDS_TAG_DEBUGGER = "Debugger";
        public const string IDS_TAG_APPLICATION = "Application";
        public const string IDS_TAG_MENUCMD = "MenuCmd";
        public const string IDS_NODE_LINK = "link";
        public const string IDS_NODE_NAME = "name";
        public const string IDS_TAG_MENUID = "MenuId";
        public const string IDS_TAG_PLUGINID = "PlugInId";
        public const string IDS_TAG_EOC = "EOC";
        /// <summary>
        /// Appended to getHomePath, so the file must sit beside the executable.
        /// </summary>
        public const string IDS_FILE_NAME = "Config.xml";
        /// <summary>
        /// Sentinel meaning no link or no selected format, compared as exact text.
        /// </summary>
        public const string IDS_N_VALUE = "N";

        public const string APP_TITILE = "EasyBCBP Configuration Utility";
        /// <summary>
        /// Equal to IDS_NODE_PROGRAMCONFIG, so saved selection files share Config.xml's root name.
        /// </summary>
        public const string SAVE_HEADER = "ProgConfig";
        public const string SELECTED_FIELDS = "SelectedFields";
        public const string IDS_FIELD = "Field";
        public const string IDS_FORMAT = "format";
        /// <summary>
        /// Property names of GenericDataFields used as the ListBox DisplayMember and ValueMember.
        /// </summary>
        public const string IDS_DISP = "DisplayName";
        public const string IDS_VAL = "ValueName";
        public const string MSG_ON_EXIT = "Do you want to save the current configuration?";
        public const string IDS_SHOW_ATTRIBUTE = "ShowAlways";
        /// <summary>
        /// Compared case-sensitively with ShowAlways attribute text and with lowered bool.ToString
        /// output.
        /// </summary>
        public const string IDS_TRUE = "true";
        public const string IDS_FALSE = "false";
        /// <summary>
        /// Same attribute as IDS_SHOW_ATTRIBUTE, used when loadFormats checks separators.
        /// </summary>
        public const string IDS_NODE_SHOW_ALL = "ShowAlways";
        public const string ERR_COMPONENTS_MISSING = "Unable to load. Re-installing the application may help.";
        public const string IDS_TAG_SUFFIX = "Suffix";
        public const string IDS_TAG_PREFIX = "Prefix";
        public const string IDS_SAVE_FILE_NAME = "EasyBCBP_Config.xml";
    }
}
