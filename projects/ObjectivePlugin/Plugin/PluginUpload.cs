/*
 * Implements the upload side of a plugin: it publishes built-in upload field definitions, field
 * types and upload parameters, lets users pick field values through server browse forms, lists the
 * catalogue fields of a document type, and performs each document upload. The constructor fills
 * three arrays once, and the interface methods then read them. UploadDocument reads each non-empty
 * field, resolves a parent (a document, folder or file, possibly found by search, created as a sub
 * folder or found by RALROTRO lookups), then either versions an existing document or adds a new
 * object. It then applies catalogue values, links, keywords, aliases, an .obr file and a workflow.
 * Catalogue fields travel as "Catalogue||Field" names, which AppendCatalogueFields builds and
 * SplitCustomUploadFieldName splits again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using PriraTor.Interfaces;
using PriraTor.PluginUtils.Common;
using ObjectivePlugin.Forms;
using ObjectivePlugin.Objective;
using System.Text.RegularExpressions;
using ObjectivePlugin.Objective.Types;
using System.Linq;
using ObjectivePlugin.Plugin.Exceptions;


namespace ObjectivePlugin.Plugin
{

    /// <summary>
    /// Each instance holds one connection and field and parameter arrays that are built once in the
    /// constructor. No method rebuilds them, so the set of RALROTRO fields stays fixed at whatever
    /// the connection reported when the instance was created.
    /// </summary>
    public class PluginUpload : IUpload
	{
		/// <summary>
		/// Shared by every method: it supplies the handler for all server calls, the logger, the
		/// RALROTRO helper, and LastDocumentId, which records the outcome of each upload.
		/// </summary>
		private PluginConnection _connection;
		/// <summary>
		/// Holds the three lookup parameters created in InitialiseParams. UploadParameters hands
		/// out this same array reference.
		/// </summary>
		private UserConfigurableParameter[] _uploadParameters;
		/// <summary>
		/// Built-in field definitions, grown one element at a time with ArrayUtil.Append. They are
		/// returned by GetBuiltinUploadFields. UploadDocument also uses their names to decide which
		/// incoming fields are catalogue fields rather than built-ins.
		/// </summary>
		private UploadTargetField[] _builtinUploadFields;
		/// <summary>
		/// Six type names, in the order Boolean, Currency, Date, Object, Number, String. They are
		/// passed by ref to every CreateField call and returned as-is by GetUploadFieldTypes.
		/// </summary>
		private string[] _uploadFieldTypes;
		/// <summary>
		/// Helper used to create fields and parameters and to count, name and append field entries.
		/// </summary>
		private Helper _pluginHelper;


		//Built-in Upload Field Names
		private const string UPLOAD_FIELD_NAME = "Name";
		/// <summary>
		/// The built-in field names below are matched by exact string in the switch statements of
		/// BrowseStaticFieldValue and UploadDocument. Changing one also changes the name that
		/// existing mappings must use.
		/// </summary>
		private const string UPLOAD_FIELD_DOCUMENT_TYPE = "Document Type";
		private const string UPLOAD_FIELD_CATALOGUE_ID = "Catalogue ID";
		private const string UPLOAD_FIELD_CLASSIFICATION = "Classification";
		private const string UPLOAD_FIELD_COMMENT = "Comment";
		private const string UPLOAD_FIELD_CORPORATE_VALUE = "Corporate Value";
		private const string UPLOAD_FIELD_CREATE_SUB_FOLDER = "Create Sub Folder";
		private const string UPLOAD_FIELD_CREATE_SUB_FILE = "Create Sub File";
		private const string UPLOAD_FIELD_CREATE_FILE_SUB_FOLDER = "Create File Sub Folder";
		private const string UPLOAD_FIELD_FILE_SERIES_ID = "File Series ID";
		private const string UPLOAD_FIELD_KEYWORDS = "Keywords";
		private const string UPLOAD_FIELD_LINK_TO = "Link To";
		private const string UPLOAD_FIELD_LINK_TO_REFERENCE = "Link To (Reference)";
		private const string UPLOAD_FIELD_LINK_TO_DEPENDS_ON = "Link To (Depends on)";
		private const string UPLOAD_FIELD_LINK_TO_COMPOUND_WITH = "Link To (Compound with)";
		private const string UPLOAD_FIELD_LINK_TO_IS_REQUIRED_BY = "Link To (Is Required by)";
		private const string UPLOAD_FIELD_LINK_TO_FORMER = "Link To (Former)";
		private const string UPLOAD_FIELD_LINK_TO_LATER = "Link To (Later)";
		private const string UPLOAD_FIELD_LINK_TO_CROSS_REFERENCE = "Link To (Cross-Reference)";
		private const string UPLOAD_FIELD_LINK_TO_RENDITION = "Link To (Rendition)";
		private const string UPLOAD_FIELD_LINK_TO_DUPLICATE = "Link To (Duplicate)";
		private const string UPLOAD_FIELD_NOTE = "Note";
		private const string UPLOAD_FIELD_OWNER = "Owner";
		private const string UPLOAD_FIELD_PARENT_DOCUMENT = "Parent Document";
		private const string UPLOAD_FIELD_UPDATE_METADATA_ONLY = "Update Metadata Only";
		private const string UPLOAD_FIELD_REPLACE_DOCUMENT = "Replace Document";
		private const string UPLOAD_FIELD_APPEND_DOCUMENT = "Append To Document";
		/// <summary>
		/// This field accepts a document, folder or file as the parent. The narrower Parent Folder
		/// field accepts only a folder or file.
		/// </summary>
		private const string UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER = "Parent Document/Parent Folder";
		private const string UPLOAD_FIELD_PARENT_FOLDER = "Parent Folder";
		/// <summary>
		/// Parent Folder New holds "typeId|||name", optionally followed by
		/// "|||field||operator||value". Parent Folder New Fields is only read when SearchForFolder
		/// has to create the missing folder.
		/// </summary>
		private const string UPLOAD_FIELD_PARENT_FOLDER_NEW = "Parent Folder New";
		private const string UPLOAD_FIELD_PARENT_FOLDER_NEW_FIELDS = "Parent Folder New Fields";
		/// <summary>
		/// Parent File New holds "typeId|||name|||homeLocationId", optionally followed by a
		/// "|||field||operator||value" condition. Parent File New Fields supplies catalogue values
		/// for a file that has to be created.
		/// </summary>
		private const string UPLOAD_FIELD_PARENT_FILE_NEW = "Parent File New";
		private const string UPLOAD_FIELD_PARENT_FILE_NEW_FIELDS = "Parent File New Fields";
		private const string UPLOAD_FIELD_PARENT_FILE_NUMBER = "Parent File Number";
		/// <summary>
		/// The value can be an object id string, which is checked as a folder or file, or a plain
		/// file number that is resolved later through GetFileByNumber.
		/// </summary>
		private const string UPLOAD_FIELD_PARENT_FILE_NUMBER_OR_FOLDER = "Parent File Number/Parent Folder";
		private const string UPLOAD_FIELD_REASON_FOR_CHANGE = "Reason For Change";
		private const string UPLOAD_FIELD_RUN_WORKFLOW = "Run Workflow";
		private const string UPLOAD_FIELD_STATUS = "Status";
		private const string UPLOAD_FIELD_OBR_FILENAME = "OBR File Name";
		private const string UPLOAD_FIELD_OBR_PATH = "OBR Output Path";
		private const string UPLOAD_FIELD_OBR_COMMENT = "OBR Comment";
		private const string UPLOAD_FIELD_ALIAS_PARENT_FOLDER = "Alias Parent Folder";
		private const string UPLOAD_FIELD_ALIAS_NAME = "Alias Name";
		/// <summary>
		/// These five names are only registered as built-ins when the connection enables RALROTRO
		/// customisations. UploadDocument still recognises them by name in its switch either way.
		/// </summary>
		private const string UPLOAD_FIELD_RALROTRO_DOCUMENT_TYPE = "RALROTRO DOCUMENT TYPE";
		private const string UPLOAD_FIELD_RALROTRO_SCANNER_BATCH = "RALROTRO SCANNER BATCH";
		private const string UPLOAD_FIELD_ELRILIO_CENTRAL = "ELRILIO CENTRAL";
		private const string UPLOAD_FIELD_ELRILIO_DMB = "ELRILIO DMB";
		private const string UPLOAD_FIELD_ELRILIO_FILE = "ELRILIO FILE";

		//Upload Field Type Definitions
		private const string UPLOAD_FIELD_TYPE_BOOLEAN = "Boolean";
		/// <summary>
		/// These six names are also the values checked against UploadTargetField.SelectedType when
		/// SetObjectCatalogueFieldValues formats each catalogue value.
		/// </summary>
		private const string UPLOAD_FIELD_TYPE_CURRENCY = "Currency";
		private const string UPLOAD_FIELD_TYPE_DATE = "Date";
		private const string UPLOAD_FIELD_TYPE_OBJECT = "Object";
		private const string UPLOAD_FIELD_TYPE_NUMBER = "Number";
		private const string UPLOAD_FIELD_TYPE_STRING = "String";

		//Upload Parameters
		private const string UPLOAD_PARAM_DUPLICATE_NAMES = "Duplicate Names";
		/// <summary>
		/// Parameter names are looked up by exact string through PluginHelper.GetParameterValue in
		/// UploadDocument.
		/// </summary>
		private const string UPLOAD_PARAM_BYPASS_DOCUMENT = "Bypass Document Upload";
		private const string UPLOAD_PARAM_CREATE_MISSING_FOLDER = "Create Missing Folder/File";

		//Upload Parameter: Duplicate Names
		private const string DUPLICATE_NAMES_OPTION_IGNORE = "Ignore";
		/// <summary>
		/// The option strings are compared exactly against the Duplicate Names parameter value. Any
		/// value other than Keep Original or Add Version behaves like Ignore and always adds a new
		/// object.
		/// </summary>
		private const string DUPLICATE_NAMES_OPTION_KEEP_ORIGINAL = "Keep Original";
		private const string DUPLICATE_NAMES_OPTION_ADD_VERSION = "Add Version";

		//Customised Methods
		private const string CUSTOM_UPLOAD_FIELD_DELIMITER = "||";
		/// <summary>
		/// "||" joins a catalogue name to a field name, as in "Cat||Field", and splits inherit and
		/// search conditions. " || " joins multiple values of one field. Values are split with the
		/// looser regex " ?\|\| ?".
		/// </summary>
		private const string MULTIVALUE_DELIMITER = " || ";
        /// <summary>
        /// Records which RALROTRO or ELRILIO field appeared in the upload. If several appear, the
        /// last non-empty one processed decides the method. None skips the RALROTRO parent lookup
        /// entirely.
        /// </summary>
        internal enum RalroTroUploadMethod
        {
            RalroTroUploadMethod_None = 0,
            RalroTroUploadMethod_ScannerBatch = 1,
            RalroTroUploadMethod_Central = 2,
            RalroTroUploadMethod_DMB = 3,
            RalroTroUploadMethod_File = 4,
        }


		/// <summary>
		/// The connection must be stored before InitialiseParams runs, because that method queries
		/// it to decide whether to register the RALROTRO fields.
		/// </summary>
		internal PluginUpload(PluginConnection connection)
		{
			_connection = connection;
			InitialiseParams();
		}


		/// <summary>
		/// Builds the helper, the type list, the built-in fields and the parameters, in that order.
		/// The helper has to exist before any CreateField call, and the type list has to be filled
		/// before the fields that reference it are created.
		/// </summary>
		private void InitialiseParams()
		{
			_pluginHelper = new Helper();

			//Specify Upload Fields Types
			_uploadFieldTypes = new string[6];
			// The index order here is the order GetUploadFieldTypes reports to the caller.
			_uploadFieldTypes[0] = UPLOAD_FIELD_TYPE_BOOLEAN;
			_uploadFieldTypes[1] = UPLOAD_FIELD_TYPE_CURRENCY;
			_uploadFieldTypes[2] = UPLOAD_FIELD_TYPE_DATE;
			_uploadFieldTypes[3] = UPLOAD_FIELD_TYPE_OBJECT;
			_uploadFieldTypes[4] = UPLOAD_FIELD_TYPE_NUMBER;
			_uploadFieldTypes[5] = UPLOAD_FIELD_TYPE_STRING;

			//Create built-in Upload Fields
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_NAME, "New Document", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, true, 0, 0, false));
			// Name defaults to "New Document" and Document Type defaults to "document". Each other
			// built-in field starts empty.
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_DOCUMENT_TYPE, "document", true, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, true, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_CATALOGUE_ID, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_CLASSIFICATION, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_COMMENT, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_CORPORATE_VALUE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_CREATE_SUB_FOLDER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_CREATE_SUB_FILE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_CREATE_FILE_SUB_FOLDER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_FILE_SERIES_ID, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_KEYWORDS, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_REFERENCE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_DEPENDS_ON, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_COMPOUND_WITH, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_IS_REQUIRED_BY, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_FORMER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_LATER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_CROSS_REFERENCE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_RENDITION, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_LINK_TO_DUPLICATE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_NOTE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_OWNER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_DOCUMENT, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_UPDATE_METADATA_ONLY, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_BOOLEAN, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_REPLACE_DOCUMENT, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_APPEND_DOCUMENT, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_FOLDER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_FOLDER_NEW, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_FOLDER_NEW_FIELDS, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
            ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_FILE_NEW, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
            ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_FILE_NEW_FIELDS, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
            ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_FILE_NUMBER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_PARENT_FILE_NUMBER_OR_FOLDER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_REASON_FOR_CHANGE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_RUN_WORKFLOW, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_STATUS, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_OBR_FILENAME, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_OBR_PATH, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_OBR_COMMENT, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_ALIAS_PARENT_FOLDER, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, true));
			ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_ALIAS_NAME, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));

			// The RALROTRO and ELRILIO fields are appended after the standard fields, so when they
			// are enabled they always sit at the end of the built-in list.
			if(_connection.UseRalrotroCustomistations()) {
                ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_RALROTRO_DOCUMENT_TYPE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
                ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_RALROTRO_SCANNER_BATCH, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
                ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_ELRILIO_CENTRAL, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
                ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_ELRILIO_DMB, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
                ArrayUtil.Append(ref _builtinUploadFields, _pluginHelper.CreateField(UPLOAD_FIELD_ELRILIO_FILE, "", false, ref _uploadFieldTypes, UPLOAD_FIELD_TYPE_STRING, false, false, 0, 0, false));
            }

			//Create Upload Parameters
			string[] duplicateNamesOptions = new string[] { DUPLICATE_NAMES_OPTION_IGNORE, DUPLICATE_NAMES_OPTION_KEEP_ORIGINAL, DUPLICATE_NAMES_OPTION_ADD_VERSION };
			string[] yesNoOptions = new string[] { "Yes", "No" };
			// Duplicate Names defaults to Ignore, so by default UploadDocument never searches the
			// target folder for an existing name.
			ArrayUtil.Append(ref _uploadParameters, _pluginHelper.CreateLookupParameter(UPLOAD_PARAM_DUPLICATE_NAMES, UPLOAD_PARAM_DUPLICATE_NAMES, ParameterType.LookupList, DUPLICATE_NAMES_OPTION_IGNORE, "Use this to set the policy that should apply when a duplicate document name is detected in the upload folder/file", ref duplicateNamesOptions, false));
			// When Yes, UploadDocument resolves and creates parents and sub folders, then returns
			// true without uploading anything. This lets an earlier upload in a chain prepare the
			// folder structure.
			ArrayUtil.Append(ref _uploadParameters, _pluginHelper.CreateLookupParameter(UPLOAD_PARAM_BYPASS_DOCUMENT, UPLOAD_PARAM_BYPASS_DOCUMENT, ParameterType.LookupList, "No", "Set this option to Yes to not upload the document. This option is intended for chaining together Uploads for creating sub folders", ref yesNoOptions, false));
			// Defaults to Yes. The flag is passed to sub folder, sub file and Parent Folder
			// New/File New resolution, and decides whether a missing container may be created.
			ArrayUtil.Append(ref _uploadParameters, _pluginHelper.CreateLookupParameter(UPLOAD_PARAM_CREATE_MISSING_FOLDER, UPLOAD_PARAM_CREATE_MISSING_FOLDER, ParameterType.LookupList, "Yes", "Set this option to No to prevent upload from creating a new folder/file when 'Parent Folder New' or 'Parent File New' fails to find a match", ref yesNoOptions, false));
		}

        

		/// <summary>
		/// Always allows field names outside the built-in list. Those names are treated as
		/// "Catalogue||Field" catalogue fields during upload.
		/// </summary>
		public bool AllowArbitraryFieldNameEntry(ref UserConfigurableParameter[] upload_parameters)
		{
			return true;
		}
		

		/// <summary>
		/// Opens the picker that matches field_name and writes the selection into field_value only
		/// when the picker returns 1. It returns 2 when the handler is not connected, -1 on an
		/// exception, and otherwise the picker's own result, with 0 left when nothing was chosen.
		/// </summary>
		public int BrowseStaticFieldValue(string field_name, ref string field_value, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] upload_fields)
		{
			string documentTypeContextId = "";
			string browseVal = "";
			string browseDisplay = "";
			string fieldIdIn = "";
			string fieldIdOut = "";
			string fieldType = "";
			int fieldLength = 0;

			try
			{
				// No picker can be shown without a connection, so 2 is returned before anything
				// else runs.
				if(!_connection.ObjectiveHandler.IsConnected)
				{
					return 2;
				}

				// If Document Type appears more than once, the last occurrence wins. Its raw value
				// is only used later, as the slip list for Run Workflow.
				for(int currIndex = 0; currIndex < _pluginHelper.FieldCount(ref upload_fields); currIndex++)	//Search through the field list for document type to load catalogue
				{
					if(upload_fields[currIndex].FieldName == UPLOAD_FIELD_DOCUMENT_TYPE)
					{
						documentTypeContextId = upload_fields[currIndex].Value;
					}
				}

				int boolBrowseResult = 0;

				switch(field_name) {
					case UPLOAD_FIELD_DOCUMENT_TYPE:
						// Document Type returns the selected type's name string, while Catalogue
						// ID below returns an id string.
						boolBrowseResult = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.DocumentTypes, ObjectiveHelper.ReturnValueType_Enum.ObjectNameString, null, false, _connection.ObjectiveHandler, out browseVal);
						break;
					case UPLOAD_FIELD_CATALOGUE_ID:
						boolBrowseResult = ObjectiveHelper.ShowDocumentTypesForm(DocumentTypeBrowseModes.CatalogueTypes, ObjectiveHelper.ReturnValueType_Enum.ObjectIdString, null, false, _connection.ObjectiveHandler, out browseVal);
						break;
					case UPLOAD_FIELD_KEYWORDS:
						boolBrowseResult = ObjectiveHelper.ShowObjectiveKeywordBrowseForm("", false, _connection.ObjectiveHandler, out browseVal);
						break;
					case UPLOAD_FIELD_OWNER:
						boolBrowseResult = ObjectiveHelper.ShowObjectiveGroupUserBrowseForm("", ObjectiveHelper.GroupUserBrowseMode_Enum.UsersOnly, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, out browseVal);
						break;
					case UPLOAD_FIELD_PARENT_DOCUMENT:
						// Parent Document, Replace Document, Append To Document and Parent
						// Document/Parent Folder all use the same folder browse call with the
						// second argument true. Parent Folder and Alias Parent Folder pass false.
						boolBrowseResult = ObjectiveHelper.ShowObjectiveFolderBrowseForm("", true, false, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, false, ref browseVal);
						break;
					case UPLOAD_FIELD_REPLACE_DOCUMENT:
						boolBrowseResult = ObjectiveHelper.ShowObjectiveFolderBrowseForm("", true, false, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, false, ref browseVal);
						break;
					case UPLOAD_FIELD_APPEND_DOCUMENT:
						boolBrowseResult = ObjectiveHelper.ShowObjectiveFolderBrowseForm("", true, false, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, false, ref browseVal);
						break;
					case UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER:
						boolBrowseResult = ObjectiveHelper.ShowObjectiveFolderBrowseForm("", true, false, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, false, ref browseVal);
						break;
					case UPLOAD_FIELD_PARENT_FOLDER:
						boolBrowseResult = ObjectiveHelper.ShowObjectiveFolderBrowseForm("", false, false, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, false, ref browseVal);
						break;
					case UPLOAD_FIELD_RUN_WORKFLOW:
						// The Document Type value is split on ';' to form the slip list. For
						// example, "A;B" gives two entries, while an empty Document Type gives a
						// single empty entry.
						var slipsList = documentTypeContextId.Split(';');

						boolBrowseResult = ObjectiveHelper.ShowObjectiveWorkflowSlipForm(ref slipsList, _connection.ObjectiveHandler, out browseVal);
						break;
					case UPLOAD_FIELD_OBR_PATH:
						// The OBR output path is a local directory picked with the standard
						// Windows folder dialog, not a server object.
						using (var fbd = new FolderBrowserDialog()) {
							fbd.Description = "Select a destination folder";
							if (fbd.ShowDialog() == DialogResult.OK) {
								browseVal = fbd.SelectedPath;
								// The dialog has no numeric result, so 1 is set by hand. That
								// makes the shared check below copy the path into field_value.
								// Cancelling leaves the result at 0.
								boolBrowseResult = 1;
							}
							break;
						}

					case UPLOAD_FIELD_ALIAS_PARENT_FOLDER:
						boolBrowseResult = ObjectiveHelper.ShowObjectiveFolderBrowseForm("", false, false, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection.ObjectiveHandler, false, ref browseVal);
						break;
					default:
						// Any other name is treated as a custom "Catalogue||Field" name. Only the
						// field part is used to look up the field id and its type, and that type
						// becomes the category list for the search form.
						SplitCustomUploadFieldName(field_name, ref browseDisplay, ref fieldIdIn);

						fieldIdOut = _connection.ObjectiveHandler.GetFieldIdByName(fieldIdIn);
						_connection.ObjectiveHandler.GetFieldProperties(fieldIdOut, ref fieldType, ref fieldLength);

						// The name found for the field's type is split on ';', so a name holding
						// several ';'-separated entries offers several categories to search.
						var catList = _connection.ObjectiveHandler.GetObjectNameUsingID(fieldType, true).Split(';');

						boolBrowseResult = ObjectiveHelper.ShowObjectiveSearchForm(ref catList, ObjectiveHelper.ReturnValueType_Enum.ObjectIdNameString, _connection, false, out browseVal);
						break;
				}

				// Only a result of 1 means a new selection. Results of 0, 2 or other values leave
				// the caller's field_value unchanged.
				if(boolBrowseResult == 1)	//Browse Successful (New Selection)
				{
					field_value = browseVal;
				}

				return boolBrowseResult;
			}

			catch(Exception ex)
			{
				_connection.Logger.LogUserErrorMessage("Error in Browse Static Field Value: {0}", ex.Message);
				// Exceptions from the forms or server calls are logged for the user and reported
				// as -1, not rethrown.
				return -1;
			}
		}

		

		/// <summary>
		/// None of the parameters defined here are edited through this path, so it always reports 0
		/// and leaves value_out untouched.
		/// </summary>
		public int EditCustomParameter(string parameter_id, ref UserConfigurableParameter[] upload_parameters, ref string value_out)
		{
			return 0;
		}


		/// <summary>
		/// Hands out the instance's own array reference rather than a copy. A caller that changes
		/// elements changes what later uploads treat as built-in.
		/// </summary>
		public int GetBuiltinUploadFields(ref UploadTargetField[] upload_fields)
		{
			upload_fields = _builtinUploadFields;
			return 1;
		}


		/// <summary>
		/// Appends catalogue fields to custom_fields, choosing the source by precedence. A
		/// non-empty Catalogue ID adds just that catalogue's fields. Otherwise the Document Type
		/// name is resolved and the fields of every catalogue of that type are added. It returns 2
		/// when not connected, and -1 when Document Type is empty or a lookup fails.
		/// </summary>
		public int GetCustomUploadFields(ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref UploadTargetField[] custom_fields)
		{
			string documentTypeContextId = "";
			string catalogueContextId = "";
			string[] catalogueIds = new string[] { };
			string[] catalogueFieldIds = new string[] { };
			string catalogueTypeName = "";
			int functionResult = 0;

			try
			{
				if(!_connection.ObjectiveHandler.IsConnected)
				{
					return 2;
				}

				for(int currIndex = 0; currIndex < _pluginHelper.FieldCount(ref upload_fields); currIndex++)	//Search through the field list for document type to load catalogue
				{
					switch(upload_fields[currIndex].FieldName)
					{
						case UPLOAD_FIELD_DOCUMENT_TYPE:
							// Values are trimmed, so a Document Type of "  Memo  " is looked up as
							// "Memo". If a field occurs more than once, the last occurrence wins.
							documentTypeContextId = upload_fields[currIndex].Value.Trim();
							break;
						case UPLOAD_FIELD_CATALOGUE_ID:
							catalogueContextId = upload_fields[currIndex].Value.Trim();
							break;
					}
				}

				functionResult = 1;

				// A Catalogue ID overrides Document Type completely. The trimmed value is used
				// directly as the catalogue id, and its name becomes the field name prefix.
				if(!string.IsNullOrEmpty(catalogueContextId))	//A catalogue id has been specified
				{
					catalogueTypeName = _connection.ObjectiveHandler.GetObjectNameUsingID(catalogueContextId, true);
					AppendCatalogueFields(catalogueTypeName, catalogueContextId, ref custom_fields);
				}
				else if(string.IsNullOrEmpty(documentTypeContextId))
				{
					// Returns -1 at once, without touching custom_fields, because neither source
					// field has a value.
					_connection.Logger.LogUserErrorMessage("Upload field 'Document Type' must have a value to perform AutoPopulate.");
                    return -1;
				}
				else	//No catalogue specified; just type
				{
					// The Document Type field holds a name here, so it must be turned into a type
					// id before its catalogues can be listed.
					var objectTypeId = _connection.ObjectiveHandler.GetObjectTypeIdByName(documentTypeContextId);

					if(string.IsNullOrEmpty(objectTypeId))
					{
						_connection.Logger.LogUserErrorMessage("Unable to obtain Document Type ID of '{0}'", documentTypeContextId);
						functionResult = -1;
					}
					else if(_connection.ObjectiveHandler.GetObjectTypeCatalogues(objectTypeId, out catalogueIds, out catalogueFieldIds))
					{
						// The first output array supplies each catalogue's name prefix and the
						// second its id. For example, two catalogues produce fields named
						// "CatA||..." and "CatB||...".
						for(int currCatType = 0; currCatType < catalogueFieldIds.Length; currCatType++)
						{
							catalogueTypeName = catalogueIds[currCatType];
							catalogueContextId = catalogueFieldIds[currCatType];
							AppendCatalogueFields(catalogueTypeName, catalogueContextId, ref custom_fields);
						}
					}
					else
					{
						_connection.Logger.LogUserErrorMessage("Unable to obtain Catalogue IDs for Document Type ID '{0}'", objectTypeId);
						functionResult = -1;
					}
				}

				// The result stays 1 unless a lookup failed, even when AppendCatalogueFields
				// logged an error and added nothing.
				return functionResult;
			}

			catch(Exception ex)
			{
				_connection.Logger.LogUserErrorMessage("Error in Get Custom Upload Fields: {0}", ex.Message);
				return -1;
			}
		}

		
		/// <summary>
		/// Returns the shared array built in InitialiseParams, not a copy.
		/// </summary>
		public int GetUploadFieldTypes(ref string[] upload_field_types)
		{
			upload_field_types = _uploadFieldTypes;
			return 1;
		}


		/// <summary>
		/// Runs one upload. It reads parameters and non-empty fields, runs the RALROTRO parent
		/// lookup if selected, resolves the parent by file number, Parent Folder New and Parent
		/// File New, then branches on whether the parent is a document. Any exception, including a
		/// failed int.Parse or an invalid link, is logged and turns into false. The result is true
		/// on success or in bypass mode, and true when an existing duplicate is kept.
		/// </summary>
		public bool UploadDocument(string document_path, string index_file_path, ref UploadTargetField[] upload_fields, ref UserConfigurableParameter[] upload_parameters, ref IStatusProvider upload_status)
		{
			string uploadDuplicateNameProcessing;
			string inputDocumentName = "", inputDocumentTypeID = "", inputDocumentTypeName = "", inputCatalogueID = "",
				inputCatalogueName = "", inputParentFolderId = "", inputOwnerByID = "", inputOwnerByName = "", inputComment = "", inputReason = "", inputWorkflow = "",
				inputFileSeriesId = "", objectNewId = "", inputVersion = "",
                slipTarget = "", slipDefinition = "", slipSubject = "", slipComment = "",
				inputCorporateValue = "", ObrFileName = "", ObrFilePath = "", ObrComment = "", inputAliasName = "", inputPolicyNumber = "", inputCategoryNumber = "",
				ralrotroDocumentTypeName = "", ralrotroDocumentTypeId = "", vFolderPath = "", vDocumentPath = "", vDocumentType = "", vError = "",
				newFolderId = "", newFileId = "",
				inputFileNumber = ""
				;

			// Draft is used unless a Status field with a value overrides it.
			Objective.DocumentStates inputStatus = Objective.DocumentStates.Draft;
			UploadTargetField fieldInfo;
			// Used only in the RALROTRO path, to add a Document Type catalogue value to fieldCat
			// after the object is created.
			UploadTargetField fieldCatalogue = default(UploadTargetField);
			// Collects every non-empty field whose name is not built-in. These are later written
			// as catalogue values by SetObjectCatalogueFieldValues.
			UploadTargetField[] fieldCat = { };
			string[] inputKeywords = new string[] { };
			var inputLinks = new List<DocumentLink>();
			List<string> aliasFolderIds = null;
            int intInputClassification = 0;
			// Left null when no Corporate Value field is given, so SetCorporateValue is skipped
			// for existing documents and AddDocument receives false.
			bool? boolInputKeywordsSplit = null;
			bool uploadResult = false, uploadDocumentBypass, uploadFolderCreateMissing;
			string[] subFoldersArray = { };
            bool uploadHasParent = false;
            bool uploadIsMetadataOnly = false;
            bool uploadIsReplaceDocument = false;
            bool uploadIsAppendDocument = false;
            bool uploadHasMissingParent = false;
            // Declared outside the loop so the loop condition can stop as soon as
            // uploadHasMissingParent is set. Fields after an invalid parent are then never read.
            int dataIndex = 0;
            RalroTroUploadMethod ralrotroUploadMethod = RalroTroUploadMethod.RalroTroUploadMethod_None;

            try {
                _connection.Logger.LogInfoNormal("Extracting upload parameter values");

                // Missing parameters fall through to their comparisons: bypass and create-missing
                // are true only for an exact "Yes".
                uploadDuplicateNameProcessing = PluginHelper.GetParameterValue(upload_parameters, UPLOAD_PARAM_DUPLICATE_NAMES);
                uploadDocumentBypass = PluginHelper.GetParameterValue(upload_parameters, UPLOAD_PARAM_BYPASS_DOCUMENT) == "Yes";
                uploadFolderCreateMissing = PluginHelper.GetParameterValue(upload_parameters, UPLOAD_PARAM_CREATE_MISSING_FOLDER) == "Yes";

                _connection.Logger.LogInfoNormal("Extracting upload field  values");

                if (upload_fields != null) {
                    // Fields are handled in array order, so when two fields set the same variable,
                    // such as two parent fields both setting inputParentFolderId, the later field
                    // wins.
                    for (; dataIndex < _pluginHelper.FieldCount(ref upload_fields) && !uploadHasMissingParent; dataIndex++) {
                        fieldInfo = upload_fields[dataIndex];

                        // Empty values are skipped entirely, so a blank mapped field never clears
                        // a value set by an earlier field and never reaches fieldCat.
                        if (!string.IsNullOrEmpty(fieldInfo.Value)) {
                            switch (fieldInfo.FieldName) {
                                case UPLOAD_FIELD_NAME:
                                    inputDocumentName = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_DOCUMENT_TYPE: {
                                    // The value is split into a name and an id. The id is only
                                    // used directly in the catalogue step, while the name is used
                                    // to look up a type id when none was supplied.
                                    ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out inputDocumentTypeName, out inputDocumentTypeID);
                                    break;
                                }
                                case UPLOAD_FIELD_CATALOGUE_ID: {
                                    ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out inputCatalogueName, out inputCatalogueID);
                                    break;
                                }

                                case UPLOAD_FIELD_CLASSIFICATION:
                                    _connection.Logger.LogInfoDetail("Parsing classification id to integer");
                                    // The id part of the value must parse as an int. Non-numeric
                                    // text throws, and the outer catch turns that into a failed
                                    // upload.
                                    intInputClassification = int.Parse(ObjectiveHelper.GetObjectIdFromString(fieldInfo.Value));
                                    break;
                                case UPLOAD_FIELD_COMMENT:
                                    inputComment = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_CORPORATE_VALUE:
                                    // True when the value starts with T, Y or 1 in any case. For
                                    // example, "yes" and "1" give true, while "No" gives false.
                                    boolInputKeywordsSplit = Regex.IsMatch(fieldInfo.Value, "^[TY1]", RegexOptions.IgnoreCase);
                                    break;
                                case UPLOAD_FIELD_CREATE_SUB_FOLDER:
                                    // Sub folder specs are separated by "||||". For example,
                                    // "A||||B" gives two entries, which are created or found in
                                    // turn with B inside A. The progress total grows by the entry
                                    // count.
                                    subFoldersArray = fieldInfo.Value.Trim().Split(new string[] { "||||" }, StringSplitOptions.None);
                                    // Progress increments are only added here for steps that will
                                    // later call IncrementStatus, so the final SetStatus total
                                    // matches the steps performed.
                                    upload_status.ProgessIncrements += (subFoldersArray.Length);
                                    break;
                                case UPLOAD_FIELD_CREATE_SUB_FILE:
                                    upload_status.ProgessIncrements += (1);
                                    inputPolicyNumber = fieldInfo.Value.Trim();
                                    break;
                                case UPLOAD_FIELD_CREATE_FILE_SUB_FOLDER:
                                    upload_status.ProgessIncrements += (1);
                                    inputCategoryNumber = fieldInfo.Value.Trim();
                                    break;
                                case UPLOAD_FIELD_FILE_SERIES_ID:
                                    inputFileSeriesId = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_KEYWORDS:
                                    upload_status.ProgessIncrements += (1);
                                    // Split on commas without trimming, so "k1, k2" keeps the
                                    // leading space on the second entry before
                                    // SplitKeywordIDString sees it.
                                    inputKeywords = fieldInfo.Value.Split(',');
                                    break;
                                case UPLOAD_FIELD_LINK_TO:
                                    // Plain Link To is parsed with the same Reference link type as
                                    // Link To (Reference).
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.Reference));
                                    break;

                                case UPLOAD_FIELD_LINK_TO_REFERENCE:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.Reference));
                                    break;
                                case UPLOAD_FIELD_LINK_TO_DEPENDS_ON:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.DependsOn));
                                    break;
                                case UPLOAD_FIELD_LINK_TO_COMPOUND_WITH:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.CompoundWith));
                                    break;
                                case UPLOAD_FIELD_LINK_TO_IS_REQUIRED_BY:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.IsRequiredBy));
                                    break;
                                case UPLOAD_FIELD_LINK_TO_FORMER:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.Former));
                                    break;
                                case UPLOAD_FIELD_LINK_TO_LATER:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.Later));
                                    break;
                                case UPLOAD_FIELD_LINK_TO_CROSS_REFERENCE:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.CrossReference));
                                    break;
                                case UPLOAD_FIELD_LINK_TO_RENDITION:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.Rendition));
                                    break;
                                case UPLOAD_FIELD_LINK_TO_DUPLICATE:
                                    inputLinks.AddRange(ParseDocumentLinks(fieldInfo.Value, global::ObjectivePlugin.Objective.Types.LinkTypes.Duplicate));
                                    break;
                                case UPLOAD_FIELD_NOTE:
                                    // The Note field fills inputCorporateValue, which is passed to
                                    // AppendDocument and UpdateDocument. It is separate from the
                                    // Corporate Value field above.
                                    inputCorporateValue = fieldInfo.Value.NonNull();
                                    break;
                                case UPLOAD_FIELD_OWNER: {
                                    ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out inputOwnerByName, out inputOwnerByID);
                                    break;
                                }
                                case UPLOAD_FIELD_REASON_FOR_CHANGE:
                                    inputReason = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_RUN_WORKFLOW:
                                    inputWorkflow = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_STATUS:
                                    // Only the first letter decides the state. For example,
                                    // "published" gives Publish, and any unrecognised text gives
                                    // Draft.
                                    inputStatus = DocumentStateFromName(fieldInfo.Value.NonNull());
                                    break;
                                case UPLOAD_FIELD_UPDATE_METADATA_ONLY:
                                    // Only takes effect when the parent is a document and neither
                                    // Append nor Replace is set. In that case the file itself is
                                    // not uploaded and only metadata steps run.
                                    uploadIsMetadataOnly = StringConverter.ConvertToBoolean(fieldInfo.Value.NonNull());
                                    break;

                                case UPLOAD_FIELD_PARENT_DOCUMENT:
                                    _connection.Logger.LogInfoNormal("Checking 'Parent Document' field has a valid value");
                                    // This three-part split also yields a version. When a version
                                    // is given, the upload later aborts unless it equals the
                                    // document's current version.
                                    ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out vDocumentType, out inputParentFolderId, out inputVersion);
                                    // Clears a Replace flag that an earlier field may have set.
                                    // Whichever of these two fields comes later decides between
                                    // replace and new version.
                                    uploadIsReplaceDocument = false;
                                    if (ObjectiveHelper.GetObjectTypeFromObjectId(inputParentFolderId) == ObjectiveHelper.ObjectType_Enum.ObjectType_Document) {
                                        uploadHasParent = true;
                                    } else {
                                        _connection.Logger.LogUserErrorMessage("The specified parent Document is invalid!");
                                        uploadHasMissingParent = true;
                                    }
                                    break;
                                case UPLOAD_FIELD_REPLACE_DOCUMENT:
                                    _connection.Logger.LogInfoNormal("Checking 'Replace Document' field has a valid value");
                                    // This two-part split yields no version, so an inputVersion
                                    // set by an earlier field would still be checked.
                                    ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out vDocumentType, out inputParentFolderId);
                                    uploadIsReplaceDocument = true;
                                    if (ObjectiveHelper.GetObjectTypeFromObjectId(inputParentFolderId) == ObjectiveHelper.ObjectType_Enum.ObjectType_Document) {
                                        uploadHasParent = true;
                                    } else {
                                        _connection.Logger.LogUserErrorMessage("The specified parent Document is invalid!");
                                        uploadHasMissingParent = true;
                                    }
                                    break;
                                case UPLOAD_FIELD_APPEND_DOCUMENT:
                                    _connection.Logger.LogInfoNormal("Checking 'Append Document' field has a valid value");
                                    ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out vDocumentType, out inputParentFolderId, out inputVersion);
                                    // Append has the highest precedence among the
                                    // existing-document modes, ahead of Replace and Metadata Only.
                                    uploadIsAppendDocument = true;
                                    if (ObjectiveHelper.GetObjectTypeFromObjectId(inputParentFolderId) == ObjectiveHelper.ObjectType_Enum.ObjectType_Document) {
                                        uploadHasParent = true;
                                    } else {
                                        _connection.Logger.LogUserErrorMessage("The specified parent Document is invalid!");
                                        uploadHasMissingParent = true;
                                    }
                                    break;
                                case UPLOAD_FIELD_PARENT_DOCUMENT_OR_FOLDER:
                                    _connection.Logger.LogInfoNormal("Checking 'Parent Document/Parent Folder' field has a valid value");
                                    ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out vDocumentType, out inputParentFolderId, out inputVersion);

                                    // Any of the three container types is accepted. A document
                                    // parent leads to the versioning branch, and a folder or file
                                    // leads to the add branch.
                                    switch (ObjectiveHelper.GetObjectTypeFromObjectId(inputParentFolderId)) {
                                        case ObjectiveHelper.ObjectType_Enum.ObjectType_Document:
                                        case ObjectiveHelper.ObjectType_Enum.ObjectType_Folder:
                                        case ObjectiveHelper.ObjectType_Enum.ObjectType_File:
                                            uploadHasParent = true;
                                            break;
                                        default:
                                            uploadHasMissingParent = true;
                                            _connection.Logger.LogUserErrorMessage("The specified parent object is invalid!");
                                            break;
                                    }

                                    break;
                                case UPLOAD_FIELD_PARENT_FOLDER:
                                    _connection.Logger.LogInfoNormal("Checking 'Parent Folder' field has a valid value");
                                    // Only folders and files are accepted. A document id here
                                    // stops field processing with an error.
                                    ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out vDocumentType, out inputParentFolderId);
                                    switch (ObjectiveHelper.GetObjectTypeFromObjectId(inputParentFolderId)) {
                                        case ObjectiveHelper.ObjectType_Enum.ObjectType_Folder:
                                            uploadHasParent = true;
                                            break;
                                        case ObjectiveHelper.ObjectType_Enum.ObjectType_File:
                                            uploadHasParent = true;
                                            break;
                                        default:
                                            uploadHasMissingParent = true;
                                            _connection.Logger.LogUserErrorMessage("The specified parent Folder/File is invalid!");
                                            break;
                                    };
                                    break;
                                case UPLOAD_FIELD_PARENT_FILE_NUMBER:
                                    // The number is only turned into an id later, and only if no
                                    // other field supplied a parent id.
                                    inputFileNumber = fieldInfo.Value;
                                    uploadHasParent = true;
                                    break;
                                case UPLOAD_FIELD_PARENT_FILE_NUMBER_OR_FOLDER:
                                    _connection.Logger.LogInfoNormal("Checking 'Parent File Number/Parent Folder' field has a valid value");
                                    // Both forms are accepted: an object id string must be a
                                    // folder or file, and any other text is kept as a file number.
                                    if (ObjectiveHelper.IsObjectIDString(fieldInfo.Value)) {
                                        ObjectiveHelper.SplitObjectIDString(fieldInfo.Value, out vDocumentType, out inputParentFolderId);
                                        switch (ObjectiveHelper.GetObjectTypeFromObjectId(inputParentFolderId)) {
                                            case ObjectiveHelper.ObjectType_Enum.ObjectType_Folder:
                                            case ObjectiveHelper.ObjectType_Enum.ObjectType_File:
                                                uploadHasParent = true;
                                                break;
                                            default:
                                                _connection.Logger.LogUserErrorMessage("Invalid parent folder specified for upload field {0}", fieldInfo.FieldName);
                                                uploadHasMissingParent = true;
                                                break;
                                        }
                                    } else {
                                        inputFileNumber = fieldInfo.Value;
                                        uploadHasParent = true;
                                    }
                                    break;

                                case UPLOAD_FIELD_OBR_FILENAME:
                                    ObrFileName = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_OBR_PATH:
                                    ObrFilePath = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_OBR_COMMENT:
                                    ObrComment = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_ALIAS_PARENT_FOLDER:
                                    // Several folders can be given, separated by " || ". Only the
                                    // id part of each entry is kept, and creating the list marks
                                    // that aliases were requested.
                                    var aliasParentFolders = fieldInfo.Value.Split(new string[] { MULTIVALUE_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
                                    aliasFolderIds = new List<string>();

                                    foreach (var aliasParentFolder in aliasParentFolders) {
                                        string dummyValue1 = "";
                                        string aliasParentFolderId = "";

                                        ObjectiveHelper.SplitObjectIDString(aliasParentFolder, out dummyValue1, out aliasParentFolderId);

                                        aliasFolderIds.Add(aliasParentFolderId);
                                    }

                                    break;
                                case UPLOAD_FIELD_ALIAS_NAME:
                                    inputAliasName = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_RALROTRO_DOCUMENT_TYPE:
                                    ralrotroDocumentTypeName = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_RALROTRO_SCANNER_BATCH:
                                    ralrotroUploadMethod = RalroTroUploadMethod.RalroTroUploadMethod_ScannerBatch;
                                    vFolderPath = fieldInfo.Value;
                                    break;
                                case UPLOAD_FIELD_ELRILIO_CENTRAL:
                                    ralrotroUploadMethod = RalroTroUploadMethod.RalroTroUploadMethod_Central;
                                    vFolderPath = "(Central)";
                                    vDocumentPath = fieldInfo.Value;
                                    uploadHasParent = true;
                                    break;
                                case UPLOAD_FIELD_ELRILIO_DMB:
                                    ralrotroUploadMethod = RalroTroUploadMethod.RalroTroUploadMethod_DMB;
                                    vFolderPath = "(DMB)";
                                    vDocumentPath = fieldInfo.Value;
                                    uploadHasParent = true;
                                    break;
                                case UPLOAD_FIELD_ELRILIO_FILE:
                                    ralrotroUploadMethod = RalroTroUploadMethod.RalroTroUploadMethod_File;
                                    vDocumentPath = fieldInfo.Value;
                                    uploadHasParent = true;
                                    break;
                                default:
                                    // A non-built-in name is assumed to be a catalogue field.
                                    // Built-in names without a case, such as Parent Folder New,
                                    // are skipped here because they are read directly from
                                    // upload_fields later.
                                    if (!ArrayUtil.Contains(GetBuiltinUploadFieldNames(), fieldInfo.FieldName)) {
                                        _pluginHelper.AddField(ref fieldCat, ref fieldInfo);
                                    }

                                    break;
                            }
                        }
                    }
                }

                // Nothing runs after an invalid parent field. The upload returns false with only
                // the earlier error message logged.
                if (!uploadHasMissingParent) {
                    // Both the connection setting and a RALROTRO or ELRILIO field are required.
                    // Either one alone leaves the standard parent handling unchanged.
                    if (_connection.UseRalrotroCustomistations() == true && ralrotroUploadMethod != RalroTroUploadMethod.RalroTroUploadMethod_None) {
                        _connection.Logger.LogInfoDetail("Using RALROTRO customisations code");

                        if (!string.IsNullOrEmpty(ralrotroDocumentTypeName)) {
                            _connection.Logger.LogInfoNormal("Retrieving ID of Document Type object '{0}'", ralrotroDocumentTypeName);
                            // The type id is looked up before the method switch because the
                            // Central and DMB lookups need it. vFolderPath is "(Central)" or
                            // "(DMB)" for those methods, or the scanner batch value.
                            ralrotroDocumentTypeId = _connection.RalroTro.GetDocumentTypeIDFromDocumentTypeName(vFolderPath, ralrotroDocumentTypeName);
                            _connection.Logger.LogInfoNormal("RALROTRO Document Type ID = {0}", ralrotroDocumentTypeId);
                        }

                        switch (ralrotroUploadMethod) {
                            case RalroTroUploadMethod.RalroTroUploadMethod_File:
                                // A failed lookup sets uploadHasMissingParent. That skips all
                                // later steps and ends in the RALROTRO error log below.
                                uploadHasMissingParent = !_connection.RalroTro.GetParentUsingElrilioFileSearch(vDocumentPath, ref inputParentFolderId);
                                break;
                            case RalroTroUploadMethod.RalroTroUploadMethod_Central:
                                // This lookup may replace both the document name and the parent
                                // id.
                                uploadHasMissingParent = !_connection.RalroTro.GetParentUsingWorkgroupDistribution(vDocumentPath, vFolderPath, ralrotroDocumentTypeId, ref inputDocumentName, ref inputParentFolderId);
                                break;
                            case RalroTroUploadMethod.RalroTroUploadMethod_DMB: {
                                    // The search details are read from and written back to the
                                    // connection, so each DMB upload can use what the previous one
                                    // found.
                                    var searchDetails = this._connection.PreviousRalroTroSearchDetails;
                                    uploadHasMissingParent = !_connection.RalroTro.GetParentUsingFileDistribution(vDocumentPath, ralrotroDocumentTypeId, ref inputDocumentName, ref inputParentFolderId, ref searchDetails);
                                    this._connection.PreviousRalroTroSearchDetails = searchDetails;
                                    break;
                                }
                        }
                    }

                    if (!uploadHasMissingParent) {
                        if (uploadHasParent) {
                            // The file number is used only when no parent id was set. An explicit
                            // id from another field takes precedence.
                            if (string.IsNullOrEmpty(inputParentFolderId) && !string.IsNullOrEmpty(inputFileNumber)) {
                                _connection.Logger.LogInfoNormal("Getting File ID using File Number " + inputFileNumber);

                                if (!_connection.ObjectiveHandler.GetFileByNumber(inputFileNumber, out inputParentFolderId, out vDocumentType)) {
                                    _connection.Logger.LogUserErrorMessage("Unable to locate parent file using number " + inputFileNumber);

                                    return false;
                                }
                            }

                            // Runs after the file number lookup, so a newly created folder is
                            // placed under the parent resolved so far, and the found or created
                            // folder becomes the new parent.
                            if (!string.IsNullOrEmpty(PluginHelper.GetFieldValue(upload_fields, UPLOAD_FIELD_PARENT_FOLDER_NEW))) {
                                _connection.Logger.LogInfoNormal("Processing Field '{0}'", UPLOAD_FIELD_PARENT_FOLDER_NEW);

                                if (SearchForFolder(upload_fields, inputParentFolderId, uploadFolderCreateMissing, out newFolderId, out vError)) {
                                    inputParentFolderId = newFolderId;
                                } else {
                                    _connection.Logger.LogUserErrorMessage("Search For Folder Failed: {0}", vError);

                                    return false;
                                }
                            }

                            // Runs after Parent Folder New, so a file created here goes inside the
                            // folder chosen above.
                            if (!string.IsNullOrEmpty(PluginHelper.GetFieldValue(upload_fields, UPLOAD_FIELD_PARENT_FILE_NEW))) {
                                _connection.Logger.LogInfoNormal("Processing Field '{0}'", UPLOAD_FIELD_PARENT_FILE_NEW);

                                if (SearchForFile(upload_fields, inputParentFolderId, inputFileSeriesId, uploadFolderCreateMissing, out newFolderId, out vError)) {
                                    inputParentFolderId = newFolderId;
                                } else {
                                    _connection.Logger.LogUserErrorMessage("Search For File Failed: {0}", vError);

                                    return false;
                                }
                            }

                            // The type of the final parent id decides the mode. A document leads
                            // to updating that document, and anything else leads to adding a new
                            // object inside a container.
                            if (ObjectiveHelper.GetObjectTypeFromObjectId(inputParentFolderId) == ObjectiveHelper.ObjectType_Enum.ObjectType_Document) {
                                // In bypass mode an existing document is left unchanged and
                                // LastDocumentId is not updated.
                                if (uploadDocumentBypass) {
                                    objectNewId = "0";

                                    _connection.Logger.LogInfoNormal("Ignore Document mode detected. Exiting upload");

                                    return true;
                                }

                                objectNewId = inputParentFolderId;

                                // This is an optimistic check. For example, a target version of
                                // "3" against a current version of "4" aborts before anything is
                                // written.
                                if (!string.IsNullOrEmpty(inputVersion)) {
                                    _connection.Logger.LogInfoNormal("Getting current version number of document " + objectNewId);

                                    string vCurrentVersion = _connection.ObjectiveHandler.GetDocumentVersionNumber(objectNewId);

                                    if (inputVersion != vCurrentVersion) {
                                        _connection.Logger.LogWarnNormal("Current document version '" + vCurrentVersion + "' does not match target version '" + inputVersion + "', aborting upload");
                                        _connection.Logger.LogUserErrorMessage("Current document version '" + vCurrentVersion + "' does not match target version '" + inputVersion + "', aborting upload");
                                        return false;
                                    }
                                }

                                _connection.Logger.LogInfoNormal("Resolving document type id and name for document " + objectNewId);

                                // The document's own type replaces any Document Type field here,
                                // so catalogue matching uses the existing document's type.
                                if (!_connection.ObjectiveHandler.GetTypeDefinitionIdForObject(objectNewId, out inputDocumentTypeID, out vError)) {
                                    _connection.Logger.LogUserErrorMessage(vError);

                                    return false;
                                }

                                if (!_connection.ObjectiveHandler.GetObjectNameUsingID(inputDocumentTypeID, out inputDocumentTypeName, out vError)) {
                                    _connection.Logger.LogUserErrorMessage(vError);

                                    return false;
                                }

                                // Only one mode runs, in the order Append, Replace, Metadata Only,
                                // then the default of adding a new version. Metadata Only just
                                // marks success so the later steps run.
                                if (uploadIsAppendDocument) {
                                    _connection.Logger.LogInfoNormal("Appending to existing document {0}", inputParentFolderId);
                                    upload_status.IncrementStatus("Appending to existing document");
                                    uploadResult = _connection.ObjectiveHandler.AppendDocument(_connection.DocumentTools, document_path, inputParentFolderId, inputDocumentName, inputReason, inputCorporateValue, inputStatus);
                                } else if (uploadIsReplaceDocument) {
                                    _connection.Logger.LogInfoNormal("Replace exisiting document {0}", inputParentFolderId);
                                    upload_status.IncrementStatus("Replacing existing document");
                                    uploadResult = _connection.ObjectiveHandler.ReplaceDocument(document_path, inputParentFolderId);
                                } else if (uploadIsMetadataOnly) {
                                    _connection.Logger.LogInfoNormal("Updating document metadata");
                                    uploadResult = true;
                                } else {
                                    _connection.Logger.LogInfoNormal("Adding new version to existing document {0}", inputParentFolderId);
                                    upload_status.IncrementStatus("Adding version to existing document");
                                    uploadResult = _connection.ObjectiveHandler.UpdateDocument(document_path, inputParentFolderId, inputDocumentName, inputReason, inputCorporateValue, inputStatus);
                                }

                                // Each later step runs only while uploadResult is still true, so
                                // the first failure skips everything after it. No rollback happens
                                // on an existing document.
                                if (uploadResult && !string.IsNullOrEmpty(inputComment)) {
                                    uploadResult = _connection.ObjectiveHandler.UpdateDocumentComment(objectNewId, inputComment);
                                }

                                // The corporate flag is applied to the version id returned for the
                                // document with an empty version argument.
                                if (uploadResult && boolInputKeywordsSplit.HasValue) {
                                    var versionId = _connection.ObjectiveHandler.GetVersionId(objectNewId, "");
                                    uploadResult = _connection.ObjectiveHandler.SetCorporateValue(versionId, boolInputKeywordsSplit.Value);
                                }

                                if (uploadResult) {
                                    _connection.Logger.LogInfoNormal("Updating categories on existing document {0}", inputParentFolderId);
                                    // The catalogue step runs even when fieldCat is empty.
                                    // SetObjectCatalogueFieldValues then makes an update call with
                                    // empty arrays.
                                    uploadResult = SetObjectCatalogueFieldValues(objectNewId, inputParentFolderId, ref fieldCat, inputDocumentTypeName, inputDocumentTypeID, inputCatalogueID);
                                }

                                if (uploadResult) {
                                    // All links are sent in one call. Each link carries its own
                                    // type from the field it came from.
                                    uploadResult = _connection.ObjectiveHandler.LinkObjects(objectNewId, LinkObjects_LinkType.Reference, inputLinks);
                                }

                                if (uploadResult && inputKeywords.Length > 0) {
                                    _connection.Logger.LogInfoNormal("Adding Keywords. Count={0}", inputKeywords.Length);
                                    uploadResult = AddKeywordsToDocument(objectNewId, ref inputKeywords);
                                }

                                if (uploadResult) {
                                    uploadResult = CreateAlias(objectNewId, aliasFolderIds, inputAliasName);
                                }

                                if (uploadResult) {
                                    uploadResult = CreateObrFile(objectNewId, ObrFileName, ObrFilePath, ObrComment);
                                }

                                if (uploadResult && !string.IsNullOrEmpty(inputWorkflow)) {
                                    _connection.Logger.LogInfoNormal("Attempting to start workflow slip for document");

                                    ObjectiveHelper.SplitWorkflowString(inputWorkflow, ref slipTarget, ref slipDefinition, ref slipSubject, ref slipComment);

                                    if (!_connection.ObjectiveHandler.RunWorkflow(slipTarget, inputDocumentName, objectNewId, slipDefinition, slipSubject, slipComment)) {
                                        uploadResult = false;
                                    }
                                }

                                // LastDocumentId gets the document id on success and "0" on
                                // failure.
                                if (uploadResult) {
                                    upload_status.SetStatus("Upload Completed", upload_status.ProgessIncrements);
                                    _connection.LastDocumentId = objectNewId;
                                } else {
                                    upload_status.SetStatus("Upload Failed!", 0);
                                    _connection.LastDocumentId = "0";
                                }
                            } else {
                                // The container branch: it builds any sub folder and sub file
                                // chain, checks bypass and the duplicate policy, then adds a new
                                // object and applies the remaining steps.
                                _connection.Logger.LogInfoNormal("Performing tasks for parent folder/parent file upload method");

                                if (!uploadHasMissingParent) {
                                    if (subFoldersArray != null && subFoldersArray.Length > 0) {
                                        for (int currSubFolder = 0; currSubFolder < subFoldersArray.Length; currSubFolder++) {
                                            _connection.Logger.LogInfoNormal("Processing sub folder string:  {0}", subFoldersArray[currSubFolder]);
                                            upload_status.IncrementStatus("Creating Sub Folder");

                                            // Each sub folder found or created becomes the parent
                                            // of the next. For example, with "A||||B" under parent
                                            // P, A is resolved in P and B in A.
                                            if (ObjectiveHelper.GetSubFolderID(subFoldersArray[currSubFolder], inputParentFolderId, uploadFolderCreateMissing, ref newFolderId, ref vError, _connection.ObjectiveHandler)) {
                                                inputParentFolderId = newFolderId;
                                                continue;
                                            }

                                            _connection.Logger.LogUserErrorMessage("Create sub folder failed - {0}", vError);
                                            uploadHasMissingParent = true;
                                        }
                                    }
                                }

                                if (!uploadHasMissingParent && !string.IsNullOrEmpty(inputPolicyNumber)) {
                                    _connection.Logger.LogInfoNormal("Processing 'Create Sub File' field value");
                                    upload_status.IncrementStatus("Creating Sub File");
                                    // The parsed options are completed with the current parent and
                                    // the series id before the file is looked up or created.
                                    CreateSubFileOptions inputSubFile = ObjectiveHelper.ParseCreateSubFileString(inputPolicyNumber);
                                    inputSubFile.ParentFolderId = inputParentFolderId;
                                    inputSubFile.FileSeriesId = inputFileSeriesId;

                                    if (ObjectiveHelper.GetSubFileID(inputSubFile, true, uploadFolderCreateMissing, ref newFileId, ref vError, _connection.ObjectiveHandler)) {
                                        inputParentFolderId = newFileId;

                                        // The category sub folder is only resolved inside a sub
                                        // file that was resolved successfully, never directly
                                        // under the original parent.
                                        if (!uploadHasMissingParent && !string.IsNullOrEmpty(inputCategoryNumber)) {
                                            if (ObjectiveHelper.GetSubFolderID(inputCategoryNumber, inputParentFolderId, uploadFolderCreateMissing, ref newFolderId, ref vError, _connection.ObjectiveHandler)) {
                                                inputParentFolderId = newFolderId;
                                            } else {
                                                _connection.Logger.LogUserErrorMessage("Create sub folder in file '{0}' failed - {1}", inputParentFolderId, vError);
                                                uploadHasMissingParent = true;
                                            }
                                        }
                                    } else {
                                        _connection.Logger.LogUserErrorMessage("Create sub file failed - {0}", vError);
                                        uploadHasMissingParent = true;
                                    }
                                }

                                // Bypass is checked after sub folders and sub files are created,
                                // so a bypass upload still builds the structure.
                                if (!uploadHasMissingParent & uploadDocumentBypass) {
                                    objectNewId = "0";
                                    _connection.Logger.LogInfoNormal("Ignore Document mode detected. Exiting upload");
                                    return true;
                                }

                                if (!uploadHasMissingParent) {
                                    _connection.Logger.LogInfoNormal("Attempting to add document to parent '{0}'", inputParentFolderId);

                                    upload_status.IncrementStatus("Uploading Document to Objective Server");
                                    _connection.Logger.LogInfoDetail("Duplicate Names Policy set to: {0}", uploadDuplicateNameProcessing);

                                    List<FolderItem> folderList;
                                    // Keep Original matches names case-insensitively, so
                                    // "Report.pdf" matches "REPORT.PDF". On a match the existing
                                    // id becomes LastDocumentId and the method returns true
                                    // without uploading.
                                    if (uploadDuplicateNameProcessing == DUPLICATE_NAMES_OPTION_KEEP_ORIGINAL) {
                                        _connection.ObjectiveHandler.GetFolderContents(inputParentFolderId, out folderList, 25000);

                                        if (folderList.Exists(folderItem => string.Compare(folderItem.Name, inputDocumentName, true) == 0)) {
                                            var existingItem = folderList.FirstOrDefault(folderItem => string.Compare(folderItem.Name, inputDocumentName, true) == 0);
                                            _connection.LastDocumentId = existingItem.ID;
                                            return true;
                                        }

                                        _connection.Logger.LogInfoNormal("No matching items found in target folder");
                                    }

                                    // Add Version reuses a matching item instead of adding a new
                                    // one, then returns from inside this block, so none of the
                                    // link, keyword, alias or workflow steps run.
                                    if (uploadDuplicateNameProcessing == DUPLICATE_NAMES_OPTION_ADD_VERSION) {
                                        _connection.ObjectiveHandler.GetFolderContents(inputParentFolderId, out folderList, 25000);
                                        FolderItem existingItem = default(FolderItem);
                                        var exisiting = false;

                                        if (folderList.Exists(folderItem => string.Compare(folderItem.Name, inputDocumentName, true) == 0)) {
                                            existingItem = folderList.FirstOrDefault(folderItem => string.Compare(folderItem.Name, inputDocumentName, true) == 0);
                                            _connection.LastDocumentId = existingItem.ID;
                                            exisiting = true;
                                        }

                                        if (exisiting) {
                                            _connection.Logger.LogInfoNormal("Found duplicate document name in upload file/folder");

                                            objectNewId = existingItem.ID;
                                            if (!_connection.ObjectiveHandler.GetTypeDefinitionIdForObject(objectNewId, out inputDocumentTypeID, out vError)) {
                                                _connection.Logger.LogUserErrorMessage(vError);
                                                return false;
                                            }

                                            // When the type has no supertype, the type id itself
                                            // is compared. The same fallback is used for new
                                            // objects below.
                                            var inputSuperTypeId = _connection.ObjectiveHandler.GetSuperTypeId(inputDocumentTypeID);
                                            inputSuperTypeId = string.IsNullOrEmpty(inputSuperTypeId) ? inputDocumentTypeID : inputSuperTypeId;

                                            // Only this fixed supertype id gets a new file
                                            // version. Any other matching item has its catalogue
                                            // updated in place, using its actual parent for
                                            // inheritance.
                                            if (inputSuperTypeId == "dotdA9") {
                                                _connection.Logger.LogInfoNormal("Adding new version to existing document {0}", objectNewId);
                                                upload_status.IncrementStatus("Uploading new version to existing document");

                                                if (!_connection.ObjectiveHandler.UpdateDocument(document_path, objectNewId, existingItem.Name, inputReason, inputCorporateValue, inputStatus)) {
                                                    return false;
                                                }
                                            } else {
                                                _connection.Logger.LogInfoNormal("Updating catalogue fields of existing electronic object {0}", objectNewId);
                                                // The item's real parent replaces the upload parent,
                                                // so INHERIT_FROM values read from where the item
                                                // actually is.
                                                _connection.ObjectiveHandler.GetObjectParentId(objectNewId, ref inputParentFolderId);
                                            }

                                            upload_status.IncrementStatus("Updating catalogue field values");
                                            uploadResult = SetObjectCatalogueFieldValues(objectNewId, inputParentFolderId, ref fieldCat, inputDocumentTypeName, inputDocumentTypeID, inputCatalogueID);

                                            if (uploadResult) {
                                                _connection.LastDocumentId = objectNewId;
                                            }

                                            return uploadResult;
                                        }
                                    }

                                    // An id taken from the Document Type field is used as-is.
                                    // Otherwise the type name is resolved here.
                                    if (string.IsNullOrEmpty(inputDocumentTypeID)) {    //Get Document Type ID from Name if not already given
                                        inputDocumentTypeID = _connection.ObjectiveHandler.GetObjectTypeIdByName(inputDocumentTypeName);
                                    }

                                    var inputLocalSuperTypeId = _connection.ObjectiveHandler.GetSuperTypeId(inputDocumentTypeID);
                                    inputLocalSuperTypeId = string.IsNullOrEmpty(inputLocalSuperTypeId) ? inputDocumentTypeID : inputLocalSuperTypeId;

                                    bool addObjectResult = false;

                                    // Only two fixed supertype ids can be added: the first uploads
                                    // the file with its metadata, the second creates an object
                                    // without a file. Any other type leaves addObjectResult false
                                    // and the upload fails.
                                    switch (inputLocalSuperTypeId) {
                                        case "dotdA9":
                                            addObjectResult = _connection.ObjectiveHandler.AddDocument(document_path, inputParentFolderId, inputDocumentName, inputDocumentTypeID, inputComment, inputOwnerByID, inputStatus, boolInputKeywordsSplit ?? false, intInputClassification, out objectNewId);
                                            break;
                                        case "dotdA81":
                                            addObjectResult = _connection.ObjectiveHandler.AddElectronicObject(inputParentFolderId, inputDocumentName, inputDocumentTypeID, inputComment, intInputClassification, out objectNewId);
                                            break;
                                        default:
                                            break;
                                    }

                                    // From here on uploadHasMissingParent serves as the general
                                    // failure flag. Any failing step deletes the new object below,
                                    // unlike in the existing-document branch.
                                    if (addObjectResult) {
                                        _connection.Logger.LogInfoNormal("Attempting to set catalogue field values on new document '{0}'", objectNewId);

                                        if (!uploadHasMissingParent) {
                                            if (_connection.UseRalrotroCustomistations() == true && !string.IsNullOrEmpty(ralrotroDocumentTypeId)) {
                                                // Adds a field named "<catalogue id>||Document Type"
                                                // whose value is built as "name -obj$ID id". For
                                                // example, name "Memo" and id "T1" give "Memo
                                                // -obj$ID T1".
                                                fieldCatalogue.FieldName = _connection.RalroTro.GetObjectTypeCatalogueId(inputDocumentTypeID) + CUSTOM_UPLOAD_FIELD_DELIMITER + "Document Type";
                                                fieldCatalogue.SelectedType = UPLOAD_FIELD_TYPE_OBJECT;
                                                fieldCatalogue.Value = string.Format("{0} -obj$ID {1}", ralrotroDocumentTypeName, ralrotroDocumentTypeId);
                                                _pluginHelper.AddField(ref fieldCat, ref fieldCatalogue);
                                            }

                                            // Catalogue values are only written when at least one
                                            // catalogue field exists, including the RALROTRO one
                                            // just added.
                                            if (_pluginHelper.FieldCount(ref fieldCat) > 0) {
                                                upload_status.IncrementStatus("Adding Catalogue Field Values");
                                                uploadHasMissingParent = !SetObjectCatalogueFieldValues(objectNewId, inputParentFolderId, ref fieldCat, inputDocumentTypeName, inputDocumentTypeID, inputCatalogueID);
                                            }
                                        }

                                        // Links, keywords, alias, OBR file and workflow run in
                                        // that order. Each runs only if every earlier step
                                        // succeeded.
                                        if (!uploadHasMissingParent && !_connection.ObjectiveHandler.LinkObjects(objectNewId, LinkObjects_LinkType.Reference, inputLinks)) {
                                            uploadHasMissingParent = true;
                                        }

                                        if (!uploadHasMissingParent && inputKeywords.Length > 0) {
                                            _connection.Logger.LogInfoNormal("Adding Keywords. Count={0}", inputKeywords.Length);

                                            if (!AddKeywordsToDocument(objectNewId, ref inputKeywords)) {
                                                uploadHasMissingParent = true;
                                            }
                                        }

                                        if (!uploadHasMissingParent) {
                                            uploadHasMissingParent = !CreateAlias(objectNewId, aliasFolderIds, inputAliasName);
                                        }

                                        if (!uploadHasMissingParent) {
                                            uploadHasMissingParent = !CreateObrFile(objectNewId, ObrFileName, ObrFilePath, ObrComment);
                                        }

                                        if (!uploadHasMissingParent && !string.IsNullOrEmpty(inputWorkflow)) {
                                            _connection.Logger.LogInfoNormal("Attempting to start workflow slip for document");

                                            ObjectiveHelper.SplitWorkflowString(inputWorkflow, ref slipTarget, ref slipDefinition, ref slipSubject, ref slipComment);

                                            if (!_connection.ObjectiveHandler.RunWorkflow(slipTarget, inputDocumentName, objectNewId, slipDefinition, slipSubject, slipComment)) {
                                                uploadHasMissingParent = true;
                                            }
                                        }

                                        // On success the new id is published as LastDocumentId,
                                        // and the status uses the accumulated increment total.
                                        if (!uploadHasMissingParent) {
                                            upload_status.SetStatus("Upload Completed", upload_status.ProgessIncrements);
                                            _connection.LastDocumentId = objectNewId;
                                            uploadResult = true;
                                        } else {
                                            // The new object is deleted so that a failed
                                            // catalogue, link, keyword, alias, OBR or workflow
                                            // step does not leave a half-configured object behind.
                                            upload_status.SetStatus("Upload Failed", 0);
                                            uploadResult = false;
                                            _connection.Logger.LogInfoNormal("Attempting to delete incomplete document");
                                            _connection.ObjectiveHandler.DeleteObject(objectNewId);
                                        }
                                    } else {
                                        // An unknown supertype or a failed add call ends here.
                                        // uploadResult stays false and nothing needs deleting.
                                        uploadHasMissingParent = true;
                                    }
                                }
                            }
                        } else {
                            // Reached when no parent document, folder, file, file number or
                            // RALROTRO target was given. uploadResult stays false.
                            _connection.Logger.LogErrorSevere("Error in IUpload_UploadDocument: Unable to upload document! No parent document, folder, or file has been specified.");
                            _connection.Logger.LogUserErrorMessage("Unable to upload document! No parent document, folder, or file has been specified.");
                        }
                    } else {
                        // The first check passed, so only the RALROTRO lookup above can set the
                        // flag and lead here.
                        _connection.Logger.LogErrorSevere("IUpload_UploadDocument: RALROTRO Customisation Error Occurred");
                        uploadResult = false;
                    }
                } else {
                    // An invalid parent field was found during field processing. Its specific
                    // error is already logged.
                    uploadResult = false;
                }

                return uploadResult;
            } catch (Exception ex1) {
                // Parse and conversion exceptions from field processing end up here. The message
                // is shown to the user and the upload reports false.
                _connection.Logger.LogException(ex1);
                _connection.Logger.LogUserErrorMessage(ex1.Message);
                return false;
            }
        }
		

		/// <summary>
		/// Returns true without doing anything when no path or document id is given. It returns
		/// false only when the directory does not exist. Otherwise it writes the document id as the
		/// only line of a .obr file and records an audit event.
		/// </summary>
		private bool CreateObrFile(string new_document_id, string obr_filename, string obr_path, string obr_comment)
		{
			bool createObrResult = true;

			if (!string.IsNullOrEmpty(obr_path) && !string.IsNullOrEmpty(new_document_id))
			{
				if(Directory.Exists(obr_path))
				{
					_connection.Logger.LogInfoNormal(string.Format("Creating .obr file at {0}", obr_path));

					// A blank name falls back to a random file name, so each upload without a name
					// writes a new file rather than reusing one.
					obr_filename = !string.IsNullOrWhiteSpace(obr_filename) ? obr_filename : Path.GetRandomFileName();
					// The extension is always forced to .obr. For example, "ref.txt" becomes
					// "ref.obr" and "ref" becomes "ref.obr".
					obr_path = Path.Combine(obr_path, Path.ChangeExtension(obr_filename, "obr"));

					if (string.IsNullOrEmpty(obr_comment))
					{
						obr_comment = "Sent reference to " + obr_path;
					}

					_connection.Logger.LogInfoNormal(string.Format("Outputting OBR file to '{0}'", obr_path));

					// An existing file with the same name is deleted first, so the newest document
					// id replaces the old one.
					if(File.Exists(obr_path))	//Already exists, delete file
					{
						File.Delete(obr_path);
					}

					using (StreamWriter sw = File.CreateText(obr_path)) {
						sw.WriteLine(new_document_id);
						// The audit event is added while the writer is still open, right after the
						// id is written. It uses the default comment when none was supplied.
						ObjectiveHelper.AddAuditLogEvent(ObjectiveHelper.AuditEventCode.ReferenceSent, new_document_id, obr_comment, "", "", "");
					}
				}
				else
				{
					// Fails the upload rather than creating the directory, so the path must
					// already exist on the machine running the upload.
					_connection.Logger.LogUserErrorMessage("\n\nDestination OBR path was not found:\nOBR file creation aborted.");
					createObrResult = false;
				}
			}

			return createObrResult;
		}


		/// <summary>
		/// A null folder list means Alias Parent Folder was not given, so no alias is needed and
		/// the result is true. With folders but no name the result is false. Each folder is
		/// attempted, and any failure makes the result false.
		/// </summary>
		private bool CreateAlias(string new_document_id, List<string> alias_folder_ids, string alias_name)
		{
			bool createAliasResult = true;

			// The list is non-null exactly when the Alias Parent Folder field had a value.
			if (alias_folder_ids != null)
			{
				if (!string.IsNullOrEmpty(alias_name))
				{
					_connection.Logger.LogInfoNormal("Adding alias '{0}'", alias_name);

					foreach (var currFolder in alias_folder_ids)
					{
						var _verbose_result = "";

						if (ObjectiveHelper.AddAlias(new_document_id, currFolder, alias_name, out _verbose_result))
						{
							_connection.Logger.LogInfoNormal("Alias '{0}' successfully created in folder {1}. Alias ID: {2}", alias_name, currFolder, _verbose_result);
						}
						else
						{
							_connection.Logger.LogUserErrorMessage("Failed to add alias '{0}'.\n\nError: {1}", alias_name, ObjectiveHelper.GetApiErrorMessage());
							// The loop continues after a failure, so aliases in the remaining
							// folders are still attempted before false is returned.
							createAliasResult = false;
						}
					}
				}
				else
				{
					_connection.Logger.LogUserErrorMessage("Cannot create document alias: No alias name provided");
					createAliasResult = false;
				}
			}

			return createAliasResult;
		}

		
		/// <summary>
		/// Names of the built-in fields, including the RALROTRO fields when they were registered.
		/// UploadDocument uses them to tell built-in fields from catalogue fields.
		/// </summary>
		private string[] GetBuiltinUploadFieldNames()
		{
			return _pluginHelper.FieldNames(ref _builtinUploadFields);
		}


		/// <summary>
		/// Exposes the parameter array created in InitialiseParams. The caller receives the same
		/// array reference.
		/// </summary>
		public UserConfigurableParameter[] UploadParameters
		{
			get
			{
				return _uploadParameters;
			}
		}


		/// <summary>
		/// Adds one field named "Catalogue||Field" for each field of the catalogue, choosing the
		/// upload type from the field's server type. Errors are logged rather than thrown, and
		/// fields appended before an error stay in custom_fields.
		/// </summary>
		private void AppendCatalogueFields(string catalogue_type_name, string catalogue_type_id, ref UploadTargetField[] custom_fields)
		{
			UploadTargetField cfCatalogue;
			string[] temp_catalogue_names = { };
			string[] temp_catalogue_field_ids = { };
			string catalogue_field_type = "";
			string final_catalogue_field_name;
			string catalogue_field_type_actual;
			int int_catalogue_field_length = 0, final_catalogue_field_length;
            bool isCustom = false;

            try {
				if(_connection.ObjectiveHandler.GetCatalogueFields(catalogue_type_id, out temp_catalogue_names, out temp_catalogue_field_ids))
				{
					for(int cLoop = 0; cLoop <= temp_catalogue_field_ids.Length - 1; cLoop++)
					{
						// The prefix is the catalogue name passed in, so
						// SetObjectCatalogueFieldValues later matches it against catalogue names,
						// unless it starts with "cA".
						final_catalogue_field_name = BuildCustomUploadFieldName(catalogue_type_name, temp_catalogue_names[cLoop]);

						if(_connection.ObjectiveHandler.GetFieldProperties(temp_catalogue_field_ids[cLoop], ref catalogue_field_type, ref int_catalogue_field_length))
						{
							final_catalogue_field_length = int_catalogue_field_length;
							isCustom = false;

							// Fixed type codes map to the six upload types as listed. Any other
							// code beginning with "dotiA" becomes String. A code without that
							// prefix becomes Object and is flagged as a custom lookup.
							switch(catalogue_field_type) {
								case "dotiA1": case "dotiA13":
									catalogue_field_type_actual = UPLOAD_FIELD_TYPE_DATE;
									break;
								case "dotiA2":
									catalogue_field_type_actual = UPLOAD_FIELD_TYPE_NUMBER;
									break;
								case "dotiA3": case "dotiA4": case "dotiA12":
									catalogue_field_type_actual = UPLOAD_FIELD_TYPE_STRING;
									break;
								case "dotiA5": case "dotiA14":
									catalogue_field_type_actual = UPLOAD_FIELD_TYPE_BOOLEAN;
									break;
								case "dotiA6":
									catalogue_field_type_actual = UPLOAD_FIELD_TYPE_CURRENCY;
									break;
								case "dotiA11":
									catalogue_field_type_actual = UPLOAD_FIELD_TYPE_OBJECT;
									break;
								default: {
										// The prefix check separates unlisted codes of the same
										// family, which fall back to String, from other codes,
										// which are treated as lookups.
										if (catalogue_field_type.StartsWith("dotiA"))
										{
											catalogue_field_type_actual = UPLOAD_FIELD_TYPE_STRING;
										}
										else
										{
											catalogue_field_type_actual = UPLOAD_FIELD_TYPE_OBJECT;
											isCustom = true;
										}
									}
									
									break;
							}
						}
						else
						{
							// When the field's properties cannot be read, the field is still added
							// as a String with length 0 instead of being dropped.
							final_catalogue_field_length = 0;
							catalogue_field_type_actual = UPLOAD_FIELD_TYPE_STRING;
						}

						// The type comes from the mapping above, and the length is the server's
						// field length. Every catalogue field is marked as user-custom.
						cfCatalogue = _pluginHelper.CreateField(final_catalogue_field_name, "", false, ref _uploadFieldTypes, catalogue_field_type_actual, false, false, 0, final_catalogue_field_length, false);
						cfCatalogue.isCustomLookup = isCustom;
						cfCatalogue.isUserCustom = true;
						ArrayUtil.Append(ref custom_fields, cfCatalogue);
					}
				}
				else
				{
					_connection.Logger.LogUserErrorMessage("Unable to obtain Field Names for Catalogue Type ID '{0}'", catalogue_type_id);
				}
			}

			catch(Exception ex)
			{
				_connection.Logger.LogUserErrorMessage("Error in Append Catalogue Fields: {0}", ex.Message);
			}
		}


		/// <summary>
		/// Joins the two parts with "||". The callers pass the catalogue name as the first
		/// argument, so for example "Invoices" and "Amount" give "Invoices||Amount".
		/// </summary>
		private string BuildCustomUploadFieldName(string catalogue_type_id, string catalogue_field_name)
		{
			return catalogue_type_id + CUSTOM_UPLOAD_FIELD_DELIMITER + catalogue_field_name;
		}


		/// <summary>
		/// Finds the target folder from the Parent Folder New spec. It searches by a name prefix or
		/// by one field condition, returns the first hit, and otherwise creates the folder under
		/// parent_id when allowed. Every failure is reported through error_message and false, never
		/// by throwing.
		/// </summary>
		private bool SearchForFolder(UploadTargetField[] upload_fields, string parent_id, bool create_missing_folder, out string folder_id, out string error_message)
		{
			folder_id = "";
			error_message = "";

			try {
				// For example, "T1|||Claims" splits into two parts for a name search, and
				// "T1|||Claims|||ref||equals||42" splits into three parts for a field search.
				var searchFolderParams = PluginHelper.GetFieldValue(upload_fields, UPLOAD_FIELD_PARENT_FOLDER_NEW).Split(new string[] { "|||" }, StringSplitOptions.None);

				if (searchFolderParams.Length < 2) {
					error_message = "Folder search string is too short";
					return false;
				}

				var folderTypeId = searchFolderParams[0];
				var folderName = searchFolderParams[1];

				_connection.Logger.LogInfoDetail("Getting folder type name from id: {0}", folderTypeId);
				// The folder type id must resolve to a name, because the search is made by type
				// name.
				var folderTypeName = _connection.ObjectiveHandler.GetObjectNameUsingID(folderTypeId, true);

				if (string.IsNullOrEmpty(folderTypeName)) {
					error_message = "Unable to get folder type name from id";
					return false;
				}

				SearchResult[] searchResults = null;
				switch (searchFolderParams.Length) {
					case 2:
						var searchConditions = new SearchConditions();
						// The name is matched with "begins", so "Claims" would also match "Claims
						// 2024". The first result returned is used.
						searchConditions.And(new SearchCondition("name", "begins", folderName));
						_connection.Logger.LogInfoNormal("Searching for folder by name. FolderTypeName={0}", folderTypeName);
						if (!_connection.ObjectiveHandler.SearchObjects(folderTypeName, searchConditions, 50, false, out searchResults)) {
							error_message = "Search returned an error";
							return false;
						}
						break;
					case 3:
						// The condition part is split on "||" into field, operator and value. The
						// spec must supply all three.
						var searchCustomFieldParams = searchFolderParams[2].Split(new string[] { CUSTOM_UPLOAD_FIELD_DELIMITER }, StringSplitOptions.None);
						var searchConditionsCustom = new SearchConditions();
						searchConditionsCustom.And(new SearchCondition(searchCustomFieldParams[0], searchCustomFieldParams[1], searchCustomFieldParams[2]));
						_connection.Logger.LogInfoNormal("Searching for folder by field. FolderTypeName={0}", folderTypeName);
						if (!_connection.ObjectiveHandler.SearchObjects(folderTypeName, searchConditionsCustom, 50, false, out searchResults)) {
							error_message = "Search returned an error";
							return false;
						}
						break;
					default:
						error_message = "Folder search string format is invalid";
						return false;
				}

				// Only the first result is used, even when several folders match.
				if (ArrayUtil.Length(searchResults) > 0) {
					_connection.Logger.LogInfoNormal("Returning folder '{0}' ({1})", searchResults[0].ItemName, searchResults[0].ItemId);
					folder_id = searchResults[0].ItemId;
					return true;
				}

				if (create_missing_folder) {
					// The creation spec reuses the type id and name and appends the Parent Folder
					// New Fields value, so the new folder gets those catalogue values.
					string createFolderParams = String.Format("{0}|||{1}|||{2}", folderTypeId, folderName, PluginHelper.GetFieldValue(upload_fields, UPLOAD_FIELD_PARENT_FOLDER_NEW_FIELDS));

					_connection.Logger.LogInfoNormal("Creating new folder. ParentId={0} FolderName={1}", parent_id, folderName);
					return ObjectiveHelper.GetSubFolderID(createFolderParams, parent_id, true, ref folder_id, ref error_message, _connection.ObjectiveHandler);
				}

				error_message = "Search for folder returned no matches";
				return false;
			} catch (Exception ex) {
				_connection.Logger.LogException(ex);
				error_message = "SearchForFolder Error: " + ex.Message;
				return false;
			}
		}


		/// <summary>
		/// The file counterpart of SearchForFolder. The spec needs a type id, name and home
		/// location, plus an optional field condition. When nothing matches and creation is
		/// allowed, a new file is created under parent_id in file_series_id.
		/// </summary>
		private bool SearchForFile(UploadTargetField[] upload_fields, string parent_id, string file_series_id, bool create_missing_file, out string file_id, out string error_message) {
			file_id = "";
			error_message = "";

			try {
				var searchFileParams = PluginHelper.GetFieldValue(upload_fields, UPLOAD_FIELD_PARENT_FILE_NEW).Split(new string[] { "|||" }, StringSplitOptions.None);

				// Three parts are required because the home location is needed if the file has to
				// be created, even when an existing file is found.
				if (searchFileParams.Length < 3) {
					error_message = "File search string is too short";
					return false;
				}

				var fileTypeId = searchFileParams[0];
				var fileName = searchFileParams[1];
				var homeLocationId = searchFileParams[2];

				_connection.Logger.LogInfoDetail("Getting file type name from id: {0}", fileTypeId);
				var fileTypeName = _connection.ObjectiveHandler.GetObjectNameUsingID(fileTypeId, true);

				if (string.IsNullOrEmpty(fileTypeName)) {
					error_message = "Unable to get file type name from id";
					return false;
				}

				SearchResult[] searchResults = null;
				switch (searchFileParams.Length) {
					case 3:
						var searchConditions = new SearchConditions();
						searchConditions.And(new SearchCondition("name", "begins", fileName));
						_connection.Logger.LogInfoNormal("Searching for file by name. FileTypeName={0}", fileTypeName);
						if (!_connection.ObjectiveHandler.SearchObjects(fileTypeName, searchConditions, 50, false, out searchResults)) {
							error_message = "Search returned an error";
							return false;
						}
						break;
					case 4:
						var searchCustomFieldParams = searchFileParams[3].Split(new string[] { CUSTOM_UPLOAD_FIELD_DELIMITER }, StringSplitOptions.None);
						var searchConditionsCustom = new SearchConditions();
						searchConditionsCustom.And(new SearchCondition(searchCustomFieldParams[0], searchCustomFieldParams[1], searchCustomFieldParams[2]));
						_connection.Logger.LogInfoNormal("Searching for file by field. FileTypeName={0}", fileTypeName);
						if (!_connection.ObjectiveHandler.SearchObjects(fileTypeName, searchConditionsCustom, 50, false, out searchResults)) {
							error_message = "Search returned an error";
							return false;
						}
						break;
					default:
						error_message = "File search string format is invalid";
						return false;
				}

				if (ArrayUtil.Length(searchResults) > 0) {
					_connection.Logger.LogInfoNormal("Returning file '{0}' ({1})", searchResults[0].ItemName, searchResults[0].ItemId);
					file_id = searchResults[0].ItemId;
					return true;
				}

				if (create_missing_file) {
					// The home location and series apply only to a file created here. A file found
					// by search is returned as-is.
					var fileOptions = new CreateSubFileOptions() {
						SubFileTypeId = fileTypeId,
						SubFileName = fileName,
						HomeLocationId = homeLocationId,
						ParentFolderId = parent_id,
						FileSeriesId = file_series_id
					};

					string raw_file_fields = PluginHelper.GetFieldValue(upload_fields, UPLOAD_FIELD_PARENT_FILE_NEW_FIELDS);
					
					if (!string.IsNullOrEmpty(raw_file_fields)) {
						// Catalogue values for the new file are parsed only when Parent File New
						// Fields has a value.
						fileOptions.FieldValues = ObjectiveHelper.ParseCatalogueFieldValues(raw_file_fields);
					}

					_connection.Logger.LogInfoNormal("Creating new file. ParentId={0} FileName={1}", parent_id, fileName);
					// Creation is requested through GetSubFileID with create_missing_file, which
					// is always true at this point.
					return ObjectiveHelper.GetSubFileID(fileOptions, false, create_missing_file, ref file_id, ref error_message, _connection.ObjectiveHandler);
				}

				error_message = "Search for file returned no matches";
				return false;
			} catch (Exception ex) {
				_connection.Logger.LogException(ex);
				error_message = "SearchForFile Error: " + ex.Message;
				return false;
			}
		}


		/// <summary>
		/// Writes the values of all custom_fields to the object in one UpdateObjectCatalogue call.
		/// Each field is matched to one of the object type's catalogues and its value is formatted
		/// by type or inherited. It returns false without writing anything if the catalogue list is
		/// unavailable, a catalogue cannot be matched, an inherited value cannot be read, or an
		/// exception occurs.
		/// </summary>
		private bool SetObjectCatalogueFieldValues(string object_id, string parent_id, ref UploadTargetField[] custom_fields, string object_type_name, string object_type_id, string catalogue_type_id)
		{
			UploadTargetField cfElement;
			string[] objectCatalogueTypeNames = { };
			string[] objectCatalogueTypeIds = { };
			string explicitCatalogueName = "";
			string explicitCatalogueTypeId = "";
			string explicitFieldName = "";
			string explicitFieldValue = "";

			string[] arrResultcatalogueIds = { };
			string[] arrResultfieldNames = { };
			string[] arrResultfieldValues = { };
			int intL0 = 0;
			int intL1 = 0;
			bool boolResult = false;
			bool _continueProcessing = false;
			bool _fieldError = false;
			bool _fieldFound = false;

			try
			{
				_connection.Logger.LogInfoNormal("Retrieving a list of available Catalogue Types for Object Type '{0}'", object_type_name);
				if (_connection.ObjectiveHandler.GetObjectTypeCatalogues(object_type_id, out objectCatalogueTypeNames, out objectCatalogueTypeIds))
				{
					_connection.Logger.LogInfoNormal("Processing custom upload fields");

					// A catalogue id that does not belong to this type, or that is empty, is
					// replaced by the type's system catalogue. That catalogue becomes the default
					// for fields without a prefix.
					if(!ArrayUtil.Contains(objectCatalogueTypeIds, catalogue_type_id))	//Object Type Does not contain current catalogue type; use object type system catalogue
					{
						_connection.Logger.LogInfoNormal("Obtaining system catalogue id for object type '{0}' ID={1}", object_type_name, object_type_id);
						catalogue_type_id = _connection.ObjectiveHandler.GetObjectCatalogueId(object_type_id);
					}

					_connection.Logger.LogInfoNormal("Default Catalogue ID = {0}", catalogue_type_id);

					_continueProcessing = false;
					_fieldError = false;

					// The loop stops at the first field whose catalogue cannot be matched or whose
					// inherited value fails. The single update below is then skipped, so no
					// partial set of values is written.
					for(intL0 = 0; ((!_continueProcessing && (!_fieldError && intL0 < _pluginHelper.FieldCount(ref custom_fields)))); intL0++)
					{
						cfElement = custom_fields[intL0];
						SplitCustomUploadFieldName(cfElement.FieldName, ref explicitCatalogueName, ref explicitFieldName);	//Split catalogue name and field name

						// A field named only "Amount", without a catalogue part, is treated as
						// belonging to the default catalogue. The catalogue name is fetched so the
						// match below can find it.
						if(string.IsNullOrEmpty(explicitCatalogueName) && !string.IsNullOrEmpty(catalogue_type_id))	//No catalogue given; use the default catalogue
						{
							explicitCatalogueTypeId = catalogue_type_id;
							explicitCatalogueName = _connection.ObjectiveHandler.GetObjectNameUsingID(catalogue_type_id, true);
						}

						//Search for this catalogue in both the Catalogue ID & Catalogue Name lists
						_fieldFound = false;

						for(intL1 = 0; intL1 < objectCatalogueTypeIds.Length && !_fieldFound; intL1++)
						{
							// A prefix starting with "cA" is compared with catalogue ids, and any
							// other prefix with catalogue names. Both comparisons ignore case.
							if(explicitCatalogueName.StartsWith("cA"))	//Catalogue name is UID
							{
								if(explicitCatalogueName.Equals(objectCatalogueTypeIds[intL1], StringComparison.CurrentCultureIgnoreCase))
								{
									explicitCatalogueTypeId = objectCatalogueTypeIds[intL1];
									explicitCatalogueName = objectCatalogueTypeNames[intL1];

									_fieldFound = true;
								}
							}

							else {
								if (explicitCatalogueName.Equals(objectCatalogueTypeNames[intL1], StringComparison.CurrentCultureIgnoreCase))	//Normal Catalogue Name
								{
									explicitCatalogueTypeId = objectCatalogueTypeIds[intL1];
									explicitCatalogueName = objectCatalogueTypeNames[intL1];

									_fieldFound = true;
								}
							}
						}

						if(_fieldFound)
						{
							_fieldError = false;

							// Values containing INHERIT_FROM_FILE, FOLDER, FOLIO or USER are
							// copied from another object instead of being taken literally. No type
							// formatting is applied to inherited values.
							if (CommonFunctions.StringContainsRegex(cfElement.Value.Trim(), "INHERIT_FROM_(FILE|FOLDER|FOLIO|USER)", true))
							{
								//Inherit the field value from the parent object or the current user
								string explicitInheritFrom, explicitInheritField;
								var inheritField = cfElement.Value.Trim().Split(new string[] { CUSTOM_UPLOAD_FIELD_DELIMITER }, StringSplitOptions.None);
								
								// "INHERIT_FROM_FOLDER||Cat||Field" names the source catalogue and
								// field explicitly. A bare token reads the same catalogue and
								// field as the target.
								if(inheritField.Length > 1)
								{
									explicitInheritFrom = inheritField[1];
									explicitInheritField = inheritField[2];
								}
								else
								{
									explicitInheritFrom = explicitCatalogueTypeId;
									explicitInheritField = explicitFieldName;
								}

								// A USER token reads from the current user's object. FILE, FOLDER
								// and FOLIO all read from parent_id, whatever its actual type.
								if (CommonFunctions.StringContainsRegex(cfElement.Value.Trim(), "INHERIT_FROM_USER", true)) {
									_connection.Logger.LogInfoNormal("Inheriting field {0}:{1} from user {2}", explicitInheritFrom, explicitInheritField, _connection.ObjectiveHandler.CurrentUserID);
									_fieldError = !_connection.ObjectiveHandler.GetObjectCatalogueFieldValue(_connection.ObjectiveHandler.CurrentUserID, explicitInheritFrom, explicitInheritField, ref explicitFieldValue);
								} else {
									_connection.Logger.LogInfoNormal("Inheriting field {0}:{1} from parent {2}", explicitInheritFrom, explicitInheritField, parent_id);
									_fieldError = !_connection.ObjectiveHandler.GetObjectCatalogueFieldValue(parent_id, explicitInheritFrom, explicitInheritField, ref explicitFieldValue);
								}
							}
							else
							{
								// Multiple values are split on "||" with optional surrounding
								// spaces. Each value is formatted by the field's type, then
								// rejoined with " || ". For example, "a||b" becomes "a || b".
								var subFieldValues = Regex.Split(cfElement.Value.NonNull(), " ?\\|\\| ?");
                                explicitFieldValue = "";

                                for (int intL = 0; intL < subFieldValues.Length; intL++) {
									explicitFieldValue = subFieldValues[intL];

									switch (cfElement.SelectedType) {
										case UPLOAD_FIELD_TYPE_BOOLEAN:
											// Boolean values are reduced to "true", "false" or ""
											// by FormatBooleanString.
											explicitFieldValue = FormatBooleanString(explicitFieldValue);
											break;
										case UPLOAD_FIELD_TYPE_CURRENCY:
											// Only "$" is removed, so "$1,200" becomes "1,200".
											// Thousands separators are left as they are.
											explicitFieldValue = explicitFieldValue.NonNull().Replace("$", "");
											break;
										case UPLOAD_FIELD_TYPE_DATE:
											// Date text is converted by the handler into the
											// format it expects.
											explicitFieldValue = _connection.ObjectiveHandler.FormatDateValue(explicitFieldValue);
											break;
										case UPLOAD_FIELD_TYPE_NUMBER:
											// Numbers must parse as int. "007" becomes "7", while
											// "12.5" throws, and the catch below turns that into
											// false.
											explicitFieldValue = int.Parse(explicitFieldValue).ToString();
											break;
										case UPLOAD_FIELD_TYPE_OBJECT:
										case UPLOAD_FIELD_TYPE_STRING:
											if (ObjectiveHelper.IsObjectIDString(explicitFieldValue)) {	//String contains Objective Object ID Information
												_connection.Logger.LogInfoNormal("Extracting object id from delimited string: {0}", explicitFieldValue);
												// For object and string fields, a value that looks
												// like an object id string is reduced to its id
												// part, so the id rather than the display name is
												// stored.
												ObjectiveHelper.SplitObjectIDString(explicitFieldValue, out _, out explicitFieldValue);
											}
											break;
									}

									subFieldValues[intL] = explicitFieldValue;
								}
								
								// Values with a single entry come out unchanged apart from
								// formatting, because Join with one element adds no delimiter.
								explicitFieldValue = string.Join(MULTIVALUE_DELIMITER, subFieldValues);
							}

							// Successful fields are appended to three parallel arrays in the same
							// order, so index i of each array describes one field.
							if(!_fieldError)
							{
								ArrayUtil.Append(ref arrResultcatalogueIds, explicitCatalogueTypeId);
								ArrayUtil.Append(ref arrResultfieldNames, explicitFieldName);
								ArrayUtil.Append(ref arrResultfieldValues, explicitFieldValue);
								_connection.Logger.LogInfoNormal("Processed CatalogueID: {0} FieldName: {1} FieldValue: {2}", explicitCatalogueTypeId, explicitFieldName, explicitFieldValue);
							}
							else
							{
								_connection.Logger.LogUserErrorMessage("Exiting upload due to error processing custom upload field '{0}' value '{1}'.\n", cfElement.FieldName, cfElement.Value);
							}
						}
						else
						{
							// An unmatched catalogue stops processing and produces false. This
							// covers a prefix that is neither a name nor an id of the type's
							// catalogues.
							_connection.Logger.LogUserErrorMessage("Exited upload due to error matching custom upload fields '{0}' catalogue id", cfElement.FieldName);
							_continueProcessing = true;
						}
					}

					// The update is made only when every field was processed. Otherwise boolResult
					// stays false.
					if(!(_fieldError || _continueProcessing)) {
						boolResult = _connection.ObjectiveHandler.UpdateObjectCatalogue(object_id, arrResultcatalogueIds, arrResultfieldNames, arrResultfieldValues, false);
					}
				}
				else
				{
					_connection.Logger.LogErrorSevere("Set Object Catalogue Field Values error: Unable to obtain catalogue types. Exiting upload");
				}

				return boolResult;
			}

			catch(Exception ex)
			{
				_connection.Logger.LogException(ex);
				return false;
			}
		}


		/// <summary>
		/// Converts each keyword entry to an id with SplitKeywordIDString and sets all of them in
		/// one call. An exception is logged and reported as false.
		/// </summary>
		private bool AddKeywordsToDocument(string document_id, ref string[] keywords)
		{
			string tempText = "";
			string keywordText = "";
			string[] keywordIds = { };

			try
			{
				for(int intL = 0; intL <= keywords.Length - 1; intL++)
				{
					ObjectiveHelper.SplitKeywordIDString(keywords[intL], ref tempText, ref keywordText);
					ArrayUtil.Append(ref keywordIds, keywordText);
				}

				// The call receives the whole id list at once, so keywords succeed or fail
				// together.
				return _connection.ObjectiveHandler.SetObjectKeywords(document_id, keywordIds);
			}
			
			catch(Exception ex)
			{
				_connection.Logger.LogException(ex);
				return false;
			}
		}


		/// <summary>
		/// Splits "Catalogue||Field" into its two parts. A name without "||" gives an empty
		/// catalogue and the whole name as the field. More than two parts clears both outputs and
		/// logs a severe error.
		/// </summary>
		private void SplitCustomUploadFieldName(string input_value, ref string catalogue_name, ref string field_name)
		{
			try
			{
				string[] splitName = input_value.Split(new string[] { CUSTOM_UPLOAD_FIELD_DELIMITER }, StringSplitOptions.None);

				// For example, "Amount" gives ("", "Amount") and "Invoices||Amount" gives
				// ("Invoices", "Amount").
				if(splitName.Length == 1)
				{
					catalogue_name = "";
					field_name = splitName[0];
				}
				else if(splitName.Length == 2)
				{
					catalogue_name = splitName[0];
					field_name = splitName[1];
				}
				else
				{
					// "A||B||C" has three parts, so both outputs become empty. The caller then
					// treats the field as having no catalogue and an empty field name.
					_connection.Logger.LogErrorSevere("Error in Split Custom Upload Field Name: Field Name has invalid number of parts");
					catalogue_name = "";
					field_name = "";
				}
			}

			catch(Exception ex)
			{
				_connection.Logger.LogException(ex);
			}
		}


		/// <summary>
		/// Turns a " || "-separated list of object id strings into links that all have the given
		/// type. Blank entries are ignored, and an entry without an id throws ParseException, which
		/// UploadDocument's catch turns into a failed upload.
		/// </summary>
		public static List<DocumentLink> ParseDocumentLinks(string field_value, Objective.Types.LinkTypes link_type) {
			// The split tolerates a missing space on either side, so "a || b" and "a||b" both give
			// two entries. Whitespace-only entries are then dropped.
			var documentLinkStrings = Regex.Split(field_value.NonNull(), " ?\\|\\| ?").Where(i => !string.IsNullOrWhiteSpace(i));
			List<DocumentLink> result = new List<DocumentLink>();

			foreach (var documentLinkString in documentLinkStrings) {
				string docName, docId;
				ObjectiveHelper.SplitObjectIDString(documentLinkString, out docName, out docId);

				// An entry that has a name but no id cannot be linked, so parsing stops for the
				// whole field.
				if(string.IsNullOrWhiteSpace(docId)) {
					throw new ParseException("Document Links", "Document link has no Target Id");
				}

				result.Add(new Objective.Types.DocumentLink() {
					ObjectId = docId,
					Name = docName,
					Type = link_type
				});
			}

			return result;
		}


		/// <summary>
		/// Maps text to "true" when it starts with T, Y or 1, to "false" for other non-blank text,
		/// and to "" for blank text. For example, "Yes" gives "true", "No" gives "false", and "  "
		/// gives "".
		/// </summary>
		private string FormatBooleanString(string boolean_string)
		{
			string processedBoolean = "";

			// The start-of-text check is made on the untrimmed string, so " Yes", with a leading
			// space, does not match and gives "false".
			if(!string.IsNullOrEmpty(boolean_string.Trim()))
			{
				processedBoolean = CommonFunctions.StringContainsRegex(boolean_string, "^(T|Y|1)", true) ? "true" : "false";
			}

			_connection.Logger.LogInfoDetail("Boolean string = {0}", processedBoolean);
			return processedBoolean;
		}

        /// <summary>
        /// Decides the document state from the first letter, ignoring case: P gives Publish, C
        /// gives Current, and D or anything else, including "", gives Draft.
        /// </summary>
        private static Objective.DocumentStates DocumentStateFromName(string name)
        {
            if (name.StartsWith("P", StringComparison.CurrentCultureIgnoreCase))
            {
                return Objective.DocumentStates.Publish;
            }
            else if (name.StartsWith("D", StringComparison.CurrentCultureIgnoreCase))
            {
                return Objective.DocumentStates.Draft;
            }
            else if (name.StartsWith("C", StringComparison.CurrentCultureIgnoreCase))
            {
                return Objective.DocumentStates.Current;
            }
            else
            {
                return Objective.DocumentStates.Draft;
            }
        }
	}
}
