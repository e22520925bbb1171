/*
 * Writes a model of annotation tool settings into the "Annotations" section of an INI-style
 * configuration reached through the _config field, and declares the section names, key names,
 * parameter ids and static default models that IniSerialiser works with. Serialise visits each
 * annotation property in a fixed order and passes its key to _config together with the value from
 * the static _defaultAnnotationTools and the value from the model being saved. Enum properties are
 * stored as int values, each font is spread over six keys, and the recent stamp texts go to thirty
 * numbered multi-line keys.
 */
using PriraTor.Configuration.Exceptions;
using PriraTor.Configuration.Models.Commands;
using PriraTor.Configuration.Models.Hotfolder;
using PriraTor.Configuration.Models.Migration;
using PriraTor.Drawing;
using PriraTor.Environment.Windows;
using PriraTor.Settings.Serialisers.Abstractions;
using Microsoft.Extensions.Logging;
using NodaTime;
using Newtonsoft.Json;
using ClientDatabaseEditAccess = PriraTor.Configuration.Models.Migration.Edit.ClientDatabaseEditAccess;
using GridInputColumnConfiguration = PriraTor.Configuration.Models.GridInputColumnConfiguration;
using GridOutputColumnConfiguration = PriraTor.Configuration.Models.GridOutputColumnConfiguration;
using PageRange = PriraTor.Configuration.Models.PageRange;
using PrintImageSize = PriraTor.Configuration.Models.PrintImageSize;
using Size = PriraTor.Configuration.Models.Size;
using SubDocumentFormat = PriraTor.Configuration.Models.SubDocumentFormat;
using PriraTor.Configuration.Models;
using PriraTor.Configuration.Models.RalroTro;
using PriraTor.Configuration.Models.ConfigurationConstants;
using Color = PriraTor.Configuration.Models.Color;

namespace PriraTor.Settings.Serialisers.IniSerialisers
{

    public partial class IniSerialiser
    {
        /// <summary>
        /// Name of the INI section that Serialise(AnnotationToolsConfiguration) writes every
        /// annotation key into.
        /// </summary>
        const string ANNOTATIONS_SECTION = "Annotations";
		/// <summary>
		/// Number of StampTool_TextN keys that Serialise always writes, numbered 0 to 29, however
		/// many recent stamp texts the model holds.
		/// </summary>
		const int STAMP_COUNT = 30;

		/// <summary>
		/// Baseline annotation settings whose values are passed alongside the current ones on each
		/// save call in Serialise; it is read without a null check, so it must be assigned before
		/// Serialise runs or the first call throws a NullReferenceException.
		/// </summary>
		static AnnotationToolsConfiguration _defaultAnnotationTools;

        /// <summary>
        /// Configuration target that receives every SaveChangedSetting and
        /// SaveChangedMultiLineSetting call in Serialise; it is readonly, so it is fixed once the
        /// instance is built.
        /// </summary>
        private readonly IConfigFile _config;
        private readonly ILogger _logger;
        private readonly NamedObjectReferenceIniSerialiser _namedObjectReferenceIniSerialiser;
        private readonly NamedObjectReferenceListIniSerialiser _namedObjectReferenceListIniSerialiser;

        /// <summary>
        /// Public, so other types can name this section; it has the same text as
        /// JOB_SETTINGS_SECTION_NAME, so both constants name one INI section, and editing one of
        /// them does not change the other.
        /// </summary>
        public const string APPLICATION_CONFIGURATION_SECTION_NAME = "Settings";
		static ApplicationConfiguration _defaultApplicationConfiguration;

		const string BARCODE_SETTINGS_SECTION_NAME = "Barcodes";
        const string BARCODE_NAMES_SETTING_KEY = "BarcodeNames";
        static BarcodePrintTemplateConfiguration _defaultBarcodePrintTemplate;

		const string CONNECTION_PROFILE_SETTINGS_SECTION_NAME = "ConnectionProfile";
		const string CONNECTION_PROFILE_NAMES_SETTING_KEY = "ConnectionProfileNames";
		/// <summary>
		/// Unlike most default models in this class, which are declared without an initializer,
		/// this one is created once when the type is initialized and the readonly field cannot be
		/// pointed at another instance.
		/// </summary>
		static readonly ConnectionProfileConfiguration DefaultConnectionProfileConfiguration = new();
		const string ARCHIVER_NAME = "PriraTor Archiver";
		/// <summary>
		/// The same text as ARCHIVER_NAME written in capitals; both constants must be kept in step
		/// if the name changes.
		/// </summary>
		const string UPPER_ARCHIVER_NAME = "PRIRATOR ARCHIVER";

		/// <summary>
		/// Internal rather than private, so other types in the same assembly can use this connector
		/// id; the other connector ids below stay private.
		/// </summary>
		internal const string FTP_CONNECTOR_ID = "FTP";
		const string POP3_CONNECTOR_ID = "POP3";
		const string IMAP_CONNECTOR_ID = "IMAP";
		const string RUN_COMMAND_CONNECTOR_ID = "RunCommand";
		const string PRINT_DOCUMENT_CONNECTOR_ID = "PrintDocument";

		const string LDAP_CONNECTOR_ID = "LDAP";
		const string RECORDS_MANAGER_CONNECTOR_ID = "HP.RecordsManager";
		const string EDOCS_PLUGIN_NAME = "eDocs5";
		const string OBJECTIVE_PLUGIN_NAME = "Objective7";
		const string LIVELINK_PLUGIN_NAME = "AlraVia Content Server";

		//eDocs
		const string EDOCS_CONNECTION_PARAM_ID_USERNAME = "username";
		/// <summary>
		/// eDocs connection parameter ids are lower case with underscores, unlike the Objective and
		/// WorkSite ids, so each plugin keeps its own set of constants and the spelling of each
		/// value matters.
		/// </summary>
		const string EDOCS_CONNECTION_PARAM_ID_PASSWORD = "password";
		const string EDOCS_CONNECTION_PARAM_ID_LIBRARY = "library";

		/// <summary>
		/// eDocs output parameter ids; the user-defined fields come as four numbered name and value
		/// pairs, udf_name_1 with udf_value_1 up to udf_name_4 with udf_value_4.
		/// </summary>
		const string EDOCS_OUTPUT_PARAM_ID_APPLICATION_ID = "app_id";
		const string EDOCS_OUTPUT_PARAM_ID_PROFILE_FORM = "profile_form";
		const string EDOCS_OUTPUT_PARAM_ID_HIDE_PROFILE = "hide_profile";
		const string EDOCS_OUTPUT_PARAM_ID_PROMPT_FOR_LOCATION = "prompt_for_location";
		const string EDOCS_OUTPUT_PARAM_ID_DOCNAME = "docname";
		const string EDOCS_OUTPUT_PARAM_ID_AUTHOR_ID = "author_id";
		const string EDOCS_OUTPUT_PARAM_ID_TYPE_ID = "type_id";
		const string EDOCS_OUTPUT_PARAM_ID_TYPIST_ID = "typist_id";
		const string EDOCS_OUTPUT_PARAM_ID_STORAGE = "storage";
		const string EDOCS_OUTPUT_PARAM_ID_UDF_NAME_1 = "udf_name_1";
		const string EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_1 = "udf_value_1";
		const string EDOCS_OUTPUT_PARAM_ID_UDF_NAME_2 = "udf_name_2";
		const string EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_2 = "udf_value_2";
		const string EDOCS_OUTPUT_PARAM_ID_UDF_NAME_3 = "udf_name_3";
		const string EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_3 = "udf_value_3";
		const string EDOCS_OUTPUT_PARAM_ID_UDF_NAME_4 = "udf_name_4";
		const string EDOCS_OUTPUT_PARAM_ID_UDF_VALUE_4 = "udf_value_4";

		/// <summary>
		/// eDocs KFI parameter ids; browse_mode takes one of the three browse mode texts declared
		/// next.
		/// </summary>
		const string EDOCS_KFI_PARAM_ID_BROWSE_MODE = "browse_mode";
		const string EDOCS_KFI_PARAM_ID_DISPLAY_DOCUMENTS = "display_documents";
		const string EDOCS_KFI_PARAM_ID_PROFILE_FORM_NAME = "profile_form_name";
		const string EDOCS_KFI_PARAM_ID_COLUMN_NAME = "column_name";

		const string EDOCS_KFI_BROWSE_MODE_FOLDERS = "Folders";
		/// <summary>
		/// The value text contains a space ("Column Values"), so comparisons against it must use
		/// the full text and not the constant's name.
		/// </summary>
		const string EDOCS_KFI_BROWSE_MODE_LOOKUP = "Column Values";
		const string EDOCS_KFI_BROWSE_MODE_TRUSTEES = "Trustees";

		/// <summary>
		/// eDocs upload field names mix upper-case field ids such as "DOCNAME" with spaced labels
		/// such as "Document Trustees"; each value has to match exactly as written.
		/// </summary>
		const string EDOCS_UPLOAD_FIELD_NAME_DOCNAME = "DOCNAME";
		const string EDOCS_UPLOAD_FIELD_NAME_APPLICATION_ID = "APP_ID";
		const string EDOCS_UPLOAD_FIELD_NAME_AUTHOR_ID = "AUTHOR_ID";
		const string EDOCS_UPLOAD_FIELD_NAME_DOCUMENT_TRUSTEES = "Document Trustees";
		const string EDOCS_UPLOAD_FIELD_NAME_PARENT_DOCUMENT_NUMBER = "Parent Document Number";
		const string EDOCS_UPLOAD_FIELD_NAME_PARENT_FOLDER_NUMBER = "Parent Folder Number";
		const string EDOCS_UPLOAD_FIELD_NAME_PROFILE_FORM = "PROFILE_FORM";
		const string EDOCS_UPLOAD_FIELD_NAME_STORAGE = "STORAGE";
		const string EDOCS_UPLOAD_FIELD_NAME_TYPIST_ID = "TYPIST_ID";
		const string EDOCS_UPLOAD_FIELD_NAME_TYPE_ID = "TYPE_ID";
		const string EDOCS_UPLOAD_FIELD_NAME_VERSION_COMMENT = "VERSION_COMMENT";

		//Objective
		const string OBJECTIVE_CONNECTION_PARAM_ID_SERVER = "Server";
		/// <summary>
		/// Objective connection parameter ids use title case and spaces, for example "Use SSO", in
		/// contrast to the eDocs ids above.
		/// </summary>
		const string OBJECTIVE_CONNECTION_PARAM_ID_PORT = "Port";
		const string OBJECTIVE_CONNECTION_PARAM_ID_LOGIN = "Login";
		const string OBJECTIVE_CONNECTION_PARAM_ID_PASSWORD = "Password";
		const string OBJECTIVE_CONNECTION_PARAM_ID_USE_SSO = "Use SSO";

		/// <summary>
		/// Objective KFI parameter ids; "Browse Mode" takes one of the OBJECTIVE_BROWSE_MODE_OPTION
		/// values declared below.
		/// </summary>
		const string OBJECTIVE_KFI_PARAM_ID_BROWSE_MODE = "Browse Mode";
		const string OBJECTIVE_KFI_PARAM_ID_DISPLAY_DOCUMENTS = "Display Documents";
		const string OBJECTIVE_KFI_PARAM_ID_LOOKUP_LIST_FIELD = "Lookup List Field";
		const string OBJECTIVE_KFI_PARAM_ID_START_AT_PARENT_ID = "Start At Parent ID";
		const string OBJECTIVE_KFI_PARAM_ID_SEARCH_OBJECT_TYPES = "Search Object Types";
		const string OBJECTIVE_KFI_PARAM_ID_WORKFLOW_OBJECT_TYPES = "Workflow Object Types";
		const string OBJECTIVE_KFI_PARAM_ID_RALROTRO_SCANNER_BATCH = "RALROTRO Scanner Batch";


		/// <summary>
		/// The twelve browse mode option texts accepted for the Objective "Browse Mode" parameter,
		/// each stored with spaces and title case.
		/// </summary>
		const string OBJECTIVE_BROWSE_MODE_OPTION_CATALOGUE_TYPES = "Catalogue Types";
		const string OBJECTIVE_BROWSE_MODE_OPTION_DOCUMENT_TYPES = "Document Types";
		const string OBJECTIVE_BROWSE_MODE_OPTION_FIELDS = "Fields";
		const string OBJECTIVE_BROWSE_MODE_OPTION_FIELD_LOOKUP = "Field Lookup";
		const string OBJECTIVE_BROWSE_MODE_OPTION_FOLDERS_AND_FILES = "Folders And Files";
		const string OBJECTIVE_BROWSE_MODE_OPTION_GROUPS = "Groups";
		const string OBJECTIVE_BROWSE_MODE_OPTION_KEYWORDS = "Keywords";
		const string OBJECTIVE_BROWSE_MODE_OPTION_USERS = "Users";
		const string OBJECTIVE_BROWSE_MODE_OPTION_WORKFLOWS = "Workflows"; 
		const string OBJECTIVE_BROWSE_MODE_OPTION_SEARCH_OBJECTS = "Search Objects";
		const string OBJECTIVE_BROWSE_MODE_OPTION_RALROTRO_DOCTYPES = "RALROTRO Doctypes";
		const string OBJECTIVE_BROWSE_MODE_OPTION_RALROTRO_WORKGROUPS = "RALROTRO Workgroups";

		//WorkSite
		const string WORKSITE_PLUGIN_NAME = "WorkSite";

        /// <summary>
        /// "Server" and "Password" have the same text as the Objective connection ids, but are
        /// separate constants, so changing one plugin's key leaves the other plugin unchanged.
        /// </summary>
        const string WORKSITE_CONNECTION_PARAM_ID_SERVER = "Server";
		const string WORKSITE_CONNECTION_PARAM_ID_USERNAME = "Username";
		const string WORKSITE_CONNECTION_PARAM_ID_PASSWORD = "Password";
		const string WORKSITE_CONNECTION_PARAM_ID_DATABASE = "Database";

		/// <summary>
		/// WorkSite KFI parameter ids; "Browse" takes one of the WORKSITE_BROWSE_OPTION values
		/// declared below.
		/// </summary>
		const string WORKSITE_KFI_PARAM_ID_BROWSE = "Browse";
		const string WORKSITE_KFI_PARAM_ID_CUSTOM_ATTRIBUTE_NUMBER = "CustomAttributeNumber";
		const string WORKSITE_KFI_PARAM_ID_PARENT_CUSTOM_ATTRIBUTE_NAME = "ParentCustomAttributeName";
		const string WORKSITE_KFI_PARAM_ID_PARENT_DOCUMENT_CLASS_NAME = "ParentDocumentClassName";

		/// <summary>
		/// WorkSite upload parameter ids naming the client and matter attributes.
		/// </summary>
		const string WORKSITE_UPLOAD_PARAM_ID_CLIENT_ATTRIBUTE = "ClientAttribute";
		const string WORKSITE_UPLOAD_PARAM_ID_MATTER_ATTRIBUTE = "MatterAttribute";

		/// <summary>
		/// The six browse option texts for the WorkSite "Browse" parameter; "Folders" and "Users"
		/// have the same text as eDocs and Objective values but are kept as separate constants.
		/// </summary>
		const string WORKSITE_BROWSE_OPTION_FOLDERS = "Folders";
        const string WORKSITE_BROWSE_OPTION_FILES = "Files";
        const string WORKSITE_BROWSE_OPTION_CUSTOM_ATTRIBUTE = "Custom Attribute";
        const string WORKSITE_BROWSE_OPTION_CLASSES = "Classes";
        const string WORKSITE_BROWSE_OPTION_SUBCLASSES = "SubClasses";
        const string WORKSITE_BROWSE_OPTION_USERS = "Users";
        //End WorkSite

        const string ARCHIVE_EZEARCHIVEDISCPATH = "EzeArchiveDiscPath";
        /// <summary>
        /// Key names with the EzeArchive prefix form one set of archive settings, and the ARCHIVER_
        /// keys that follow form a second, shorter set covering path, indexes, original filenames,
        /// search path, size and file count.
        /// </summary>
        const string ARCHIVE_EZEARCHIVESTOREINDEXES = "EzeArchiveStoreIndexes";
        const string ARCHIVE_EZEARCHIVESTOREIMAGES = "EzeArchiveStoreImagesWithOriginalFilenames";
        const string ARCHIVE_EZEARCHIVEVOLUMESIZE = "EzeArchiveVolumeSizeInMB";
        const string ARCHIVE_EZEARCHIVEMAXFILES = "EzeArchiveMaxFileCount";
        const string ARCHIVE_EZEARCHIVEPRIVATEFILES = "EzeArchiveUsePrivateSearchFiles";
        const string ARCHIVER_ARCHIVE_PATH = "ArchivePath";
        const string ARCHIVER_STORE_INDEXES = "StoreIndexes";
        const string ARCHIVER_USE_ORIGINAL_FILENAMES = "UseOriginalFilenames";
        const string ARCHIVER_CUSTOM_SEARCH_PATH = "CustomSearchPath";
        const string ARCHIVER_MAX_ARCHIVE_SIZE = "MaxArchiveSize";
        const string ARCHIVER_MAX_FILE_COUNT = "MaxFileCount";

        /// <summary>
        /// Text forms for a checked and an unchecked check box value.
        /// </summary>
        const string CHECKBOX_TRUE = "CheckBox:Checked";
        const string CHECKBOX_FALSE = "CheckBox:Unchecked";

        static DbSearchConfiguration _defaultDbSearch;
        static DbSearchColumnConfiguration _defaultDbSearchColumn;
        static DiscardPagesOptions _defaultDiscardPagesOptions;
        /// <summary>
        /// DISCOVERY_PROFILE_COUNT_KEY, IMPORT_CONNECTOR_PROFILE_KEY_SUFFIX and
        /// OUTPUT_CONNECTOR_PROFILE_KEY_SUFFIX all hold the same text "Count", but each is a
        /// separate constant and can be changed on its own.
        /// </summary>
        const string DISCOVERY_PROFILE_COUNT_KEY = "Count";
        static DiscoveryProfileConfiguration _defaultDiscoveryProfile;

		const string ENHANCEMENT_PROFILES_SECTION = "EnhancementProfiles";
		const string ENHANCEMENTPROFILENAMES_SETTING = "EnhancementProfileNames";
		static EnhanceProfileConfiguration _defaultEnhanceProfile;
        const string PROCESS_ACTION_COUNT_KEY = "ProcessActionCount";
        static FieldProcessActionConfiguration _defaultFieldProcessAction;
        static GridInputColumnConfiguration _defaultGridInputColumn;
        static CellFormatSerialiser _cellFormatSerialiser;
        static GridInputDocumentConfiguration _defaultGridInputDocument;
        static GridOutputColumnConfiguration _defaultGridOutputColumn;
        static GridOutputDocumentConfiguration _defaultGridOutputDocument;
        static GridPageStats _defaultGridPageStats;
		/// <summary>
		/// Created once when the type is initialized, like the other static readonly defaults that
		/// use new(), rather than assigned later.
		/// </summary>
		static readonly IdentityManagementAuthentication _defaultServerAuthenticationSettings = new();
		static ImportConnectorProfile _defaultImportConnectorProfile;
        const string IMPORT_CONNECTOR_PROFILE_KEY_SUFFIX = "Count";
        const string INTEGRATION_SERVICES_SECTION = "IntegrationServices";
        static IntegrationServices _defaultIntegrationServices;

		/// <summary>
		/// Job settings use the section "Settings", the same text as
		/// APPLICATION_CONFIGURATION_SECTION_NAME, with job names listed under the "SettingNames"
		/// key.
		/// </summary>
		const string JOB_SETTINGS_SECTION_NAME = "Settings";
		const string JOB_NAMES_SETTING_KEY = "SettingNames";
		static JobConfiguration _defaultJob;
        static JobButtonConfiguration _defaultJobButton;

        const string JOB_BUTTONS_SECTION = "Job Buttons";
        static JobButtonsConfiguration _defaultJobButtons;
		
		const string KFI_SETTINGS_SECTION_NAME = "KFI";
		const string KFI_NAMES_SETTING_KEY = "KfiNames";
        static KfiConfiguration _defaultKfi;
        const int FIELDS_PER_INI_SECTION = 200;
        static KfiFieldConfiguration _defaultKfiField;
        static List<string> _defaultKfiFieldEnhancementOrder;
        /// <summary>
        /// KFI_FIELD_COUNT_KEY and UPLOAD_FIELD_COUNT_KEY both hold "FieldCount"; they are separate
        /// constants.
        /// </summary>
        const string KFI_FIELD_COUNT_KEY = "FieldCount";
        const string INDEX_FILE_COUNT_KEY = "IndexFileCount";
        static KfiIndexFileConfiguration _defaultKfiIndexFile;
        static KfiIndexFileConditionConfiguration _defaultKfiIndexFileCondition;
        const string KFI_OMR_COUNT_KEY = "KFI_OmrCount";
        static KfiOmrGroupConfiguration _defaultKfiOmrGroup;
        const string KFI_POINT_COUNT_KEY = "PointCount";
        static KfiPointConfiguration _defaultKfiPoint;
        const string TEMPLATE_PAGE_COUNT_KEY = "TemplatePageCount";
        static KfiTemplatePageConfiguration _defaultKfiTemplatePage;
        static readonly LargeDocumentHandlingConfiguration _defaultLargeDocumentHandling = new();
        const string OMIT_ZONE_COUNT_KEY = "ZoneCount";
		static OmitZoneConfiguration _defaultOmitZone;
		static OutputConnectorProfileConfiguration _defaultOutputConnectorProfile;
		const string OUTPUT_CONNECTOR_PROFILE_KEY_SUFFIX = "Count";
		/// <summary>
		/// One static empty list shared by the class, created with a capacity of zero.
		/// </summary>
		static readonly List<string> _emptyListOfStrings = new List<string>(0);
		static PrimaryMetaSettings _defaultMeta;
        static RedactWordSearchConfiguration _defaultRedactWordSearch;
        static RenderProfileConfiguration _defaultRenderProfile;
        const string RENDER_PROFILE_COUNT_KEY = "RenderProfileCount";
        const string REPORT_SETTINGS_SECTION_NAME = "Reports";
        const string REPORT_NAMES_SETTING_KEY = "ReportNames";
        static ReportConfiguration _defaultReport;
        const string ROUTE_SETTINGS_SECTION_NAME = "Routing";
        const string ROUTE_NAMES_SETTING_KEY = "RoutingNames";
        static RouteConfiguration _defaultRoute;
        static RouteRuleConfiguration _defaultRouteRule;
        const string RULE_NAMES_KEY = "RoutingRules";
        static readonly RouteTimeoutConfiguration _DefaultRouteTimeoutConfiguration = new();
        const string SCAN_PROFILES_SECTION = "ScanProfiles";
        const string SCAN_PROFILE_NAMES_SETTING = "ScanProfileNames";
        static ScanProfileConfiguration _defaultScanProfile;
		const string SERVER_SETTINGS_SECTION = "Server";
		static ServerSettings _defaultServerSettings;
		const string UPLOAD_SETTINGS_SECTION_NAME = "Upload";
		const string UPLOAD_NAMES_SETTING_KEY = "UploadNames";
		static UploadConfiguration _defaultUpload;
		static UploadConditionConfiguration _defaultUploadCondition;
		static UploadDocumentPathMapping _defaultUploadDocumentPathMapping;
		static UploadFieldConfiguration _defaultUploadField;
		const string UPLOAD_FIELD_COUNT_KEY = "FieldCount";

		/// <summary>
		/// Saves each annotation tool setting to the "Annotations" section by passing the key, the
		/// default value and the current value to _config; every key in the method goes to the same
		/// section. The font objects on both models are read without null checks, while
		/// StampToolRecentText may be null.
		/// </summary>
		internal SerialiseResult Serialise(AnnotationToolsConfiguration annotation_tools)
	    {
			// The result object is created at the start and returned unchanged at the end; nothing
			// in this method adds to it.
			var result = new SerialiseResult();
			var section_name = ANNOTATIONS_SECTION;

			// Enum properties such as the back, fill and pen styles are cast to int on both sides,
			// so the default and the current value reach SaveChangedSetting as the same type.
			_config.SaveChangedSetting(section_name, "EllipseTool_BackStyle", (int)_defaultAnnotationTools.EllipseToolBackStyle, (int)annotation_tools.EllipseToolBackStyle);
			_config.SaveChangedSetting(section_name, "EllipseTool_FillColour", _defaultAnnotationTools.EllipseToolFillColour, annotation_tools.EllipseToolFillColour);
			_config.SaveChangedSetting(section_name, "EllipseTool_PenColour", _defaultAnnotationTools.EllipseToolPenColour, annotation_tools.EllipseToolPenColour);
			_config.SaveChangedSetting(section_name, "EllipseTool_PenSize", _defaultAnnotationTools.EllipseToolPenSize, annotation_tools.EllipseToolPenSize);
			_config.SaveChangedSetting(section_name, "Freehand_PenColour", _defaultAnnotationTools.FreehandPenColour, annotation_tools.FreehandPenColour);
			_config.SaveChangedSetting(section_name, "Freehand_PenFillStyle", (int)_defaultAnnotationTools.FreehandPenFillStyle, (int)annotation_tools.FreehandPenFillStyle);
			_config.SaveChangedSetting(section_name, "Freehand_PenSize", _defaultAnnotationTools.FreehandPenSize, annotation_tools.FreehandPenSize);
			_config.SaveChangedSetting(section_name, "Highlight_PenColour", _defaultAnnotationTools.HighlightPenColour, annotation_tools.HighlightPenColour);
			_config.SaveChangedSetting(section_name, "Highlight_PenFillStyle", (int)_defaultAnnotationTools.HighlightPenFillStyle, (int)annotation_tools.HighlightPenFillStyle);
			_config.SaveChangedSetting(section_name, "Highlight_PenSize", _defaultAnnotationTools.HighlightPenSize, annotation_tools.HighlightPenSize);
			_config.SaveChangedSetting(section_name, "KeepStampToolSelected", _defaultAnnotationTools.KeepStampToolSelected, annotation_tools.KeepStampToolSelected);
			_config.SaveChangedSetting(section_name, "LineTool_PenColour", _defaultAnnotationTools.LineToolPenColour, annotation_tools.LineToolPenColour);
			_config.SaveChangedSetting(section_name, "LineTool_PenFillStyle", (int)_defaultAnnotationTools.LineToolPenFillStyle, (int)annotation_tools.LineToolPenFillStyle);
			_config.SaveChangedSetting(section_name, "LineTool_PenSize", _defaultAnnotationTools.LineToolPenSize, annotation_tools.LineToolPenSize);
			_config.SaveChangedSetting(section_name, "LineTool_PenStyle", (int)_defaultAnnotationTools.LineToolPenStyle, (int)annotation_tools.LineToolPenStyle);
			_config.SaveChangedSetting(section_name, "RectangleTool_BackStyle", (int)_defaultAnnotationTools.RectangleToolBackStyle, (int)annotation_tools.RectangleToolBackStyle);
			_config.SaveChangedSetting(section_name, "RectangleTool_FillColour", _defaultAnnotationTools.RectangleToolFillColour, annotation_tools.RectangleToolFillColour);
			_config.SaveChangedSetting(section_name, "RectangleTool_PenColour", _defaultAnnotationTools.RectangleToolPenColour, annotation_tools.RectangleToolPenColour);
			_config.SaveChangedSetting(section_name, "RectangleTool_PenSize", _defaultAnnotationTools.RectangleToolPenSize, annotation_tools.RectangleToolPenSize);
			_config.SaveChangedSetting(section_name, "RectangleTool_Recent", _defaultAnnotationTools.RectangleToolRecent, annotation_tools.RectangleToolRecent);
			_config.SaveChangedSetting(section_name, "StampTool_BackColour", _defaultAnnotationTools.StampToolBackColour, annotation_tools.StampToolBackColour);
			_config.SaveChangedSetting(section_name, "StampTool_BackStyle", (int)_defaultAnnotationTools.StampToolBackStyle, (int)annotation_tools.StampToolBackStyle);
			// Each font is written as six separate keys, Bold, Italic, Name, Size, Strikethrough
			// and Underline, using the same suffixes for the stamp, sticky and text tool fonts.
			_config.SaveChangedSetting(section_name, "StampTool_FontBold", _defaultAnnotationTools.StampToolFont.Bold, annotation_tools.StampToolFont.Bold);
			_config.SaveChangedSetting(section_name, "StampTool_FontItalic", _defaultAnnotationTools.StampToolFont.Italic, annotation_tools.StampToolFont.Italic);
			_config.SaveChangedSetting(section_name, "StampTool_FontName", _defaultAnnotationTools.StampToolFont.Name, annotation_tools.StampToolFont.Name);
			_config.SaveChangedSetting(section_name, "StampTool_FontSize", _defaultAnnotationTools.StampToolFont.Size, annotation_tools.StampToolFont.Size);
			_config.SaveChangedSetting(section_name, "StampTool_FontStrikethrough", _defaultAnnotationTools.StampToolFont.Strikethrough, annotation_tools.StampToolFont.Strikethrough);
			_config.SaveChangedSetting(section_name, "StampTool_FontUnderline", _defaultAnnotationTools.StampToolFont.Underline, annotation_tools.StampToolFont.Underline);
			_config.SaveChangedSetting(section_name, "StampTool_PenColour", _defaultAnnotationTools.StampToolPenColour, annotation_tools.StampToolPenColour);
			_config.SaveChangedSetting(section_name, "StampTool_PenSize", _defaultAnnotationTools.StampToolPenSize, annotation_tools.StampToolPenSize);

			// Writes exactly STAMP_COUNT keys whatever the list length: with 3 recent texts,
			// StampTool_Text0 to StampTool_Text2 get those texts and StampTool_Text3 to
			// StampTool_Text29 get an empty string; with 40 texts, entries from index 30 on are
			// not written.
			for (var i = 0; i < STAMP_COUNT; i++)
			{
				// The null-conditional covers a null list, ElementAtOrDefault gives null past the
				// end of the list, and the ?? operator turns both cases, and any null entry, into
				// an empty string.
				var value = (annotation_tools.StampToolRecentText?.ElementAtOrDefault(i) ?? string.Empty);
				// Recent stamp texts go through the multi-line save with string.Empty as the
				// default value, because unlike the other keys they have no counterpart in
				// _defaultAnnotationTools.
				_config.SaveChangedMultiLineSetting(section_name, $"StampTool_Text{i}", string.Empty, value);
			}

			// Keys after the stamp text loop continue in the same pattern, pairing each default
			// value from _defaultAnnotationTools with the current value from annotation_tools.
			_config.SaveChangedSetting(section_name, "StampTool_TextColour", _defaultAnnotationTools.StampToolTextColour, annotation_tools.StampToolTextColour);
			_config.SaveChangedSetting(section_name, "Sticky_BackColour", _defaultAnnotationTools.StickyBackColour, annotation_tools.StickyBackColour);
			_config.SaveChangedSetting(section_name, "Sticky_FontBold", _defaultAnnotationTools.StickyFont.Bold, annotation_tools.StickyFont.Bold);
			_config.SaveChangedSetting(section_name, "Sticky_FontItalic", _defaultAnnotationTools.StickyFont.Italic, annotation_tools.StickyFont.Italic);
			_config.SaveChangedSetting(section_name, "Sticky_FontName", _defaultAnnotationTools.StickyFont.Name, annotation_tools.StickyFont.Name);
			_config.SaveChangedSetting(section_name, "Sticky_FontSize", _defaultAnnotationTools.StickyFont.Size, annotation_tools.StickyFont.Size);
			_config.SaveChangedSetting(section_name, "Sticky_FontStrikethrough", _defaultAnnotationTools.StickyFont.Strikethrough, annotation_tools.StickyFont.Strikethrough);
			_config.SaveChangedSetting(section_name, "Sticky_FontUnderline", _defaultAnnotationTools.StickyFont.Underline, annotation_tools.StickyFont.Underline);
			_config.SaveChangedSetting(section_name, "Sticky_PenColour", _defaultAnnotationTools.StickyPenColour, annotation_tools.StickyPenColour);
			_config.SaveChangedSetting(section_name, "Sticky_PenSize", _defaultAnnotationTools.StickyPenSize, annotation_tools.StickyPenSize);
			_config.SaveChangedSetting(section_name, "Sticky_TextColour", _defaultAnnotationTools.StickyTextColour, annotation_tools.StickyTextColour);
			_config.SaveChangedSetting(section_name, "TextTool_BackColour", _defaultAnnotationTools.TextToolBackColour, annotation_tools.TextToolBackColour);
			_config.SaveChangedSetting(section_name, "TextTool_BackStyle", (int)_defaultAnnotationTools.TextToolBackStyle, (int)annotation_tools.TextToolBackStyle);
			_config.SaveChangedSetting(section_name, "TextTool_FontBold", _defaultAnnotationTools.TextToolFont.Bold, annotation_tools.TextToolFont.Bold);
			_config.SaveChangedSetting(section_name, "TextTool_FontItalic", _defaultAnnotationTools.TextToolFont.Italic, annotation_tools.TextToolFont.Italic);
			_config.SaveChangedSetting(section_name, "TextTool_FontName", _defaultAnnotationTools.TextToolFont.Name, annotation_tools.TextToolFont.Name);
			_config.SaveChangedSetting(section_name, "TextTool_FontSize", _defaultAnnotationTools.TextToolFont.Size, annotation_tools.TextToolFont.Size);
			_config.SaveChangedSetting(section_name, "TextTool_FontStrikethrough", _defaultAnnotationTools.TextToolFont.Strikethrough, annotation_tools.TextToolFont.Strikethrough);
			_config.SaveChangedSetting(section_name, "TextTool_FontUnderline", _defaultAnnotationTools.TextToolFont.Underline, annotation_tools.TextToolFont.Underline);
			_config.SaveChangedSetting(section_name, "TextTool_PenColour", _defaultAnnotationTools.TextToolPenColour, annotation_tools.TextToolPenColour);
			_config.SaveChangedSetting(section_name, "TextTool_PenSize", _defaultAnnotationTools.TextToolPenSize, annotation_tools.TextToolPenSize);
			_config.SaveChangedSetting(section_name, "TextTool_TextColour", _defaultAnnotationTools.TextToolTextColour, annotation_tools.TextToolTextColour);
			// Returned as created at the start of the method; the save calls above do not write
			// into it.
			return result;
	    }
	}
}
