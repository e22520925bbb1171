/*
 * Implements the host's upload contract for a DorsaRix connection. The constructor builds a fixed
 * list of built-in upload fields. The browse methods open dialogs so the user can pick the folder,
 * document type, property set or parent document. GetCustomUploadFields turns a chosen property
 * set into extra "field::set::0" fields. UploadDocument maps every non-empty field value onto an
 * UploadDocumentProperties_Class and a FieldValuesBuilder_Class, then uploads the file content,
 * then applies associations, then sends the metadata. All server calls, logging and field creation
 * go through the shared Connection_Class passed to the constructor. Integer results use 1 for a
 * value chosen or success, 0 for cancelled or nothing to do, -1 for an error, and 2 when the
 * connector is not initialised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Interfaces;
using DorsaRix.Interfaces;
using PriraTor.Plugins.DorsaRix.Forms;

namespace PriraTor.Plugins.DorsaRix
{
	/// <summary>
	/// Holds the built-in field list and the field type list for its lifetime. Both are built once
	/// in the constructor and handed out by reference afterwards.
	/// </summary>
	internal class Upload_Class : PriraTor.Interfaces.IUpload
	{
		#region Constants
		#region Upload Field Names
		/// <summary>
		/// These names are matched exactly and case-sensitively against UploadTargetField.FieldName
		/// by the switch statements in BrowseStaticFieldValue and UploadDocument. Changing a value
		/// changes both the name the host shows and the name those switches expect.
		/// </summary>
		private const string BUILTIN_UPLOAD_FIELD_PATH = "Folder";
		private const string BUILTIN_UPLOAD_FIELD_AUTHOR = "Author";
		private const string BUILTIN_UPLOAD_FIELD_IMPORTANCE = "Importance";
		private const string BUILTIN_UPLOAD_FIELD_DOCUMENT_TYPE = "Document Type";
		private const string BUILTIN_UPLOAD_FIELD_PERCENT_COMPLETE = "Percent Complete";
		private const string BUILTIN_UPLOAD_FIELD_VERSION_COMMENTS = "Version Comments";
		private const string BUILTIN_UPLOAD_FIELD_PROPERTY_SET = "Property Set";
		private const string BUILTIN_UPLOAD_FIELD_COMPLETION_DATE = "Completion Date";
		private const string BUILTIN_UPLOAD_FIELD_RETENTION_DATE = "Retention Date";
		private const string BUILTIN_UPLOAD_FIELD_RETENTION_STATUS = "Retention Status";
		private const string BUILTIN_UPLOAD_FIELD_DOCUMENT_NAME = "Document Name";
		private const string BUILTIN_UPLOAD_FIELD_DESCRIPTION = "Description";
		private const string BUILTIN_UPLOAD_FIELD_UPDATE_INSTRUCTIONS = "Update Instructions";
		private const string BUILTIN_UPLOAD_FIELD_DOCUMENT_SOURCE = "Document Source";
		private const string BUILTIN_UPLOAD_FIELD_DOCUMENT_LANGUAGE = "Document Language";
		private const string BUILTIN_UPLOAD_FIELD_OWNER = "Owner";
		private const string BUILTIN_UPLOAD_FIELD_KEYWORDS = "Keywords";
		private const string BUILTIN_UPLOAD_FIELD_COMMENTS = "Comments";
		private const string BUILTIN_UPLOAD_FIELD_RUN_WORKFLOW = "Run Workflow";
		private const string BUILTIN_UPLOAD_FIELD_ALLOW_VERSION_CONTROL = "Allow Version Control";
		private const string BUILTIN_UPLOAD_FIELD_PUBLISH = "Publish";
		private const string BUILTIN_UPLOAD_FIELD_PARENT_DOCUMENT = "Parent Document";
		private const string BUILTIN_UPLOAD_FIELD_ASSOCIATIONS = "Document Associations";
		#endregion
		#region Upload Field Types
		/// <summary>
		/// These are the type names reported to the host by GetUploadFieldTypes. The constructor
		/// also passes them to CreateField as each built-in field's type.
		/// </summary>
		private const string UPLOAD_FIELD_TYPE_CHAR = "CHAR";
		private const string UPLOAD_FIELD_TYPE_DATE = "DATE";
		private const string UPLOAD_FIELD_TYPE_NUMBER = "NUMBER";
		private const string UPLOAD_FIELD_TYPE_BOOLEAN = "BOOLEAN";
		#endregion
#endregion
#region Private Fields
		/// <summary>
		/// Source of PluginHelper, PluginLogger, IXConnector, IsConnectorInitialised and
		/// LastDocumentId for every method here. It is set once from the constructor argument.
		/// </summary>
		private Connection_Class _connection = null;
		/// <summary>
		/// Starts null and is passed by ref to PluginHelper.AddField once per built-in field.
		/// GetBuiltinUploadFields returns this same array reference.
		/// </summary>
		private UploadTargetField[] _builtinUploadFields;
		/// <summary>
		/// Passed by ref to every CreateField call and returned as-is by GetUploadFieldTypes.
		/// </summary>
		private string[] _fieldTypes;
#endregion
		public Upload_Class(Connection_Class parent)
		{
			this._connection = parent;

			// This must be filled before the CreateField calls below, because each call receives
			// it.
			this._fieldTypes = new string[]
			{
				UPLOAD_FIELD_TYPE_BOOLEAN
				,UPLOAD_FIELD_TYPE_CHAR
				,UPLOAD_FIELD_TYPE_DATE
				,UPLOAD_FIELD_TYPE_NUMBER
			};


			// The last argument is true only for Folder, Document Type, Property Set and Parent
			// Document. These are the four fields BrowseStaticFieldValue opens a dialog for.
			UploadTargetField tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_PATH, "", true, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, true, true, 0, 0, true);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_DOCUMENT_TYPE, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, true);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_DOCUMENT_NAME, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, true, true, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_RUN_WORKFLOW, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);
			
			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_PROPERTY_SET, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, true);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_AUTHOR, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_COMPLETION_DATE, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_DATE, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_DESCRIPTION, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_DOCUMENT_LANGUAGE, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_DOCUMENT_SOURCE, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_IMPORTANCE, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_PERCENT_COMPLETE, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_NUMBER, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_RETENTION_DATE, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_DATE, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_RETENTION_STATUS, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_UPDATE_INSTRUCTIONS, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);
			
			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_VERSION_COMMENTS, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_OWNER, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_KEYWORDS, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);
			
			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_COMMENTS, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			// Allow Version Control and Publish are read in UploadDocument by a case-insensitive
			// regex that accepts values beginning with T, True, Y, Yes or 1.
			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_ALLOW_VERSION_CONTROL, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_BOOLEAN, false, false, 255, 255, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_PUBLISH, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_BOOLEAN, false, false, 255, 255, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_PARENT_DOCUMENT, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, true);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);

			tmpField = _connection.PluginHelper.CreateField(BUILTIN_UPLOAD_FIELD_ASSOCIATIONS, "", false, ref _fieldTypes, UPLOAD_FIELD_TYPE_CHAR, false, false, 0, 0, false);
			_connection.PluginHelper.AddField(ref _builtinUploadFields, ref tmpField);
			

			return;
		}

#region IUpload Interface Members
		/// <summary>
		/// Always returns true, so the host lets users type field names that are not in the
		/// built-in list. Such names reach UploadDocument's default branch and must use the
		/// "field::set" form.
		/// </summary>
		bool PriraTor.Interfaces.IUpload.AllowArbitraryFieldNameEntry(ref PriraTor.Interfaces.UserConfigurableParameter[] upload_parameters)
		{
			return true;
		}

		/// <summary>
		/// Returns 2 when the connector is not initialised. Returns 1 when field_value was
		/// replaced, and -1 when a helper logs an error. Returns 0 for a cancelled dialog or for a
		/// field name other than the four handled cases.
		/// </summary>
		int PriraTor.Interfaces.IUpload.BrowseStaticFieldValue(string field_name, ref string field_value, ref PriraTor.Interfaces.UserConfigurableParameter[] upload_parameters, ref PriraTor.Interfaces.UploadTargetField[] upload_fields)
		{
			if (!_connection.IsConnectorInitialised)
				return 2; // cancel


			int iReturn = 0;
			// Despite its name, docTypeField takes the Folder field's value. The property set
			// browser derives the document type from the first segment of that path.
			string docTypeField = "";
			foreach (var f in upload_fields)
			{
				if (f.FieldName == BUILTIN_UPLOAD_FIELD_PATH)
				{
					docTypeField = f.Value;
					break;
				}
			}

			switch (field_name)
			{
				case BUILTIN_UPLOAD_FIELD_PATH:
					// Only folders can be picked here, starting from an empty root path. The
					// picked path becomes the Folder value.
					ChooseFolderDialogOptions fbOptions = new ChooseFolderDialogOptions();
					fbOptions.CanSelectDocument = false;
					fbOptions.CanSelectFolder = true;
					fbOptions.FilterFileTypes = null;
					fbOptions.RootFolderPath = "";
					fbOptions.ForAssociations = false;

					ChooseFolder_Form BrowseForm = new ChooseFolder_Form(_connection.IXConnector, fbOptions, _connection);

					if (BrowseForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						field_value = BrowseForm.SelectedPath;
						iReturn = 1;
					}

					break;
				case BUILTIN_UPLOAD_FIELD_DOCUMENT_TYPE:
					iReturn = BrowseDocumentTypeUploadField(ref field_value);
					break;
				case BUILTIN_UPLOAD_FIELD_PROPERTY_SET:
					iReturn = BrowseCustomPropertySetUploadField(docTypeField, ref field_value);
					break;
				case BUILTIN_UPLOAD_FIELD_PARENT_DOCUMENT:
					ChooseFolderDialogOptions parentDocOptions = new ChooseFolderDialogOptions();
					parentDocOptions.CanSelectDocument = true;
					parentDocOptions.CanSelectFolder = false;
					// The parent document must be an existing document whose type is in this list.
					// Folders cannot be chosen.
					parentDocOptions.FilterFileTypes = "pdf,tif,tiff,jpeg,bmp,gif".Split(',');
					parentDocOptions.RootFolderPath = "";
					parentDocOptions.ForAssociations = false;

					ChooseFolder_Form BrowseForm_Parent = new ChooseFolder_Form(_connection.IXConnector, parentDocOptions, _connection);

					if (BrowseForm_Parent.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						field_value = BrowseForm_Parent.SelectedPath;
						iReturn = 1;
					}

					break;
			}
			return iReturn;
		}

		/// <summary>
		/// Lists the server's document types, preselects the name part of an existing "Name::ID"
		/// value, and writes the choice back in the same form. For example, a value of
		/// "Invoice::12" preselects "Invoice"; choosing "Contract" with TypeID 7 sets field_value
		/// to "Contract::7" and returns 1. It returns -1 when the list cannot be fetched or is
		/// empty, and 0 on cancel.
		/// </summary>
		private int BrowseDocumentTypeUploadField(ref string field_value)
		{
			int iReturn = 0;

			try
			{

				bool OK = true;
				DocumentType_Class[] docTypes = null;
				string[] msg_strings = new string[0];
				string current_type_selection = "";

				//Get list of Document Types
				if (!_connection.IXConnector.GetDocumentTypes(out docTypes))
				{
					_connection.PluginLogger.LogUserErrorMessage(string.Format("Get document types failed - {0}", _connection.IXConnector.LastErrorMessage));
					OK = false;
					iReturn = -1;
				}

				//Populate doc type list on form
				if (OK && docTypes != null)
				{
					foreach (DocumentType_Class dt in docTypes)
					{
						// Names are collected in the order the server returned them.
						Array.Resize<string>(ref msg_strings, msg_strings.Length + 1);
						msg_strings[msg_strings.GetUpperBound(0)] = dt.TypeName;
					}
				}

				// A value without "::" opens the list with nothing preselected.
				if (OK && field_value.Contains("::")) //if it is not empty then we need to preselect it
				{
					current_type_selection = field_value.Split(new string[] { "::" }, StringSplitOptions.None)[0];
				}

				if (OK && msg_strings.Length == 0)
				{
					_connection.PluginLogger.LogUserErrorMessage("No document types found.");
					OK = false;
					iReturn = -1;
				}

				if (OK)
				{
					ChooseFromList_Form sctf = new ChooseFromList_Form();

					// The form reports the chosen name through current_type_selection. The match
					// against the type list ignores case and does not stop early, so if names
					// differ only in case, the last match supplies the ID.
					if (sctf.ShowChooseFromListForm(_connection, "Document Types", "Choose an item", msg_strings, ref current_type_selection))
					{
						foreach (DocumentType_Class dt in docTypes)
						{
							if (String.Compare(dt.TypeName, current_type_selection, true) == 0)
							{
								field_value = string.Format("{0}::{1}", dt.TypeName, dt.TypeID);
								iReturn = 1;
							}
						}
					}
					sctf.Dispose();
					sctf = null;

				}

			}

			catch (Exception ex)
			{
				_connection.PluginLogger.LogException(ex);
				iReturn = -1;
			}
			return iReturn;
		}

		/// <summary>
		/// Uses the first segment of the Folder path as the document type and lists that type's
		/// property sets. For example, "\\Invoices\\Archive\\" is trimmed to "Invoices\\Archive",
		/// so the type is "Invoices". Unlike the document type browser, the chosen set name is
		/// stored as-is, with no ID suffix.
		/// </summary>
		private int BrowseCustomPropertySetUploadField(string upload_path, ref string field_value)
		{
			int iReturn = 0;
			try
			{

				bool OK = true;
				PropertySet_Class[] propertySets = null;
				string[] msg_strings = new string[0];
				string current_property_selection = "";
				string docType = "";

				//Parse Document Type from the "upload_path"
				if (OK && !string.IsNullOrEmpty(upload_path))
				{
					//Document Types should be the first folder in the given path, so remove preceeding and trailing slashes, get first portion of path
					upload_path = upload_path.Trim(new char[] { '\\', '/' });
					docType = upload_path.Split(new char[] { '\\', '/' })[0];
				}

				// An empty or missing Folder value, or one made only of slashes, leaves docType
				// empty. That case is logged and returns -1 before any server call.
				if (OK && string.IsNullOrEmpty(docType))
				{
					_connection.PluginLogger.LogUserErrorMessage("A valid upload path is required to retrieve property sets");
					OK = false;
					iReturn = -1;
				}

				//Get list of property sets
				if (OK && !_connection.IXConnector.GetPropertySetDefinitions(docType, out propertySets))
				{
					_connection.PluginLogger.LogUserErrorMessage(string.Format("Get property sets failed - {0}", _connection.IXConnector.LastErrorMessage));
					OK = false;
					iReturn = -1;
				}

				//Populate property set list on form
				if (OK && propertySets != null)
				{
					foreach (PropertySet_Class p in propertySets)
					{
						Array.Resize<string>(ref msg_strings, msg_strings.Length + 1);
						msg_strings[msg_strings.GetUpperBound(0)] = p.Name;
					}
				}

				if (OK && msg_strings.Length == 0) { 
					_connection.PluginLogger.LogUserErrorMessage("No property sets found.");
					OK = false;
					iReturn = -1;
				}

				if (OK)
				{
					ChooseFromList_Form sctf = new ChooseFromList_Form();
					// field_value is both the preselection and the result. The result is 1 when
					// the user confirms and 0 when the dialog is cancelled.
					iReturn = sctf.ShowChooseFromListForm(_connection, "Property Sets", "Choose an item", msg_strings, ref field_value) ? 1 : 0;
					sctf.Dispose();
				}
			}
			catch (Exception ex)
			{
				_connection.PluginLogger.LogException(ex);
				iReturn = -1;
			}
			return iReturn;
		}

		/// <summary>
		/// Returns 0 because there are no custom parameters; UploadParameters returns null.
		/// </summary>
		int PriraTor.Interfaces.IUpload.EditCustomParameter(string parameter_id, ref PriraTor.Interfaces.UserConfigurableParameter[] upload_parameters, ref string value_out)
		{
			// Not required
			return 0;
		}

		/// <summary>
		/// Hands back the array built in the constructor without copying it. The result is always
		/// 1.
		/// </summary>
		int PriraTor.Interfaces.IUpload.GetBuiltinUploadFields(ref PriraTor.Interfaces.UploadTargetField[] upload_fields)
		{
			upload_fields = _builtinUploadFields;
			// Success
			return 1;
		}

		/// <summary>
		/// Reads the Property Set field (if it appears more than once, the last occurrence wins)
		/// and fetches that set's definition. It appends one custom field per set field to
		/// custom_fields. For example, set "Contract Info" with field "Client" yields
		/// "Client::Contract Info::0", which UploadDocument later splits on "::" into the field
		/// name and the set name.
		/// </summary>
		int PriraTor.Interfaces.IUpload.GetCustomUploadFields(ref PriraTor.Interfaces.UploadTargetField[] upload_fields, ref PriraTor.Interfaces.UserConfigurableParameter[] upload_parameters, ref PriraTor.Interfaces.UploadTargetField[] custom_fields)
		{
			int iReturn = 0;

			try
			{
				bool OK = true;
				string property_set_name = "";

				// The early return of 2 leaves the method before the try's result handling.
				if (!_connection.IsConnectorInitialised)
				{
					OK = false;
					return 2; // cancel
				}
				if (OK) // Check property set name
				{
					foreach (var f in upload_fields)
					{
						if (f.FieldName == BUILTIN_UPLOAD_FIELD_PROPERTY_SET)
						{
							property_set_name = f.Value;
						}
					}
					// Without a selected property set there is nothing to expand, so this returns
					// -1 without contacting the server.
					if (string.IsNullOrEmpty(property_set_name))
					{
						_connection.PluginLogger.LogUserErrorMessage("A valid property set is required to auto populate upload fields.");
						OK = false;
						iReturn = -1;
					}
				}
				
				if (OK) // Attempt to retrieve property set definition
				{
					PropertySet_Class propertySet = null;
					if (_connection.IXConnector.GetPropertySetDefinition(property_set_name, out propertySet))
					{
						// Parse fields
						for (int x = 0; x < propertySet.Fields.Length; x++)
						{
							PropertySetField_Class psField = propertySet.Fields[x];
							string fieldName = string.Format("{0}::{1}::0", psField.FieldName, property_set_name);
							// The server's DataType becomes the field type and Required becomes
							// the flag, and DataLength fills both numeric arguments.
							UploadTargetField field = _connection.PluginHelper.CreateField(fieldName, "", false, ref _fieldTypes, psField.DataType, false, psField.Required, psField.DataLength, psField.DataLength, false);
							// Marks the field as user-defined so it can be told apart from the
							// built-in ones.
							field.isUserCustom = true;
							_connection.PluginHelper.AddField(ref custom_fields, ref field);
						}

						iReturn = 1;
					}
					else
					{
						_connection.PluginLogger.LogUserErrorMessage(string.Format("GetCustomUploadFields Error: {0}", _connection.IXConnector.LastErrorMessage));
						iReturn = -1;
					}
				}
			}
			catch(Exception ex)
			{
				_connection.PluginLogger.LogException(ex);
				iReturn = -1;
			}
			return iReturn;
		}

		/// <summary>
		/// Returns the constructor's four-name array by reference. The result is always 1.
		/// </summary>
		int PriraTor.Interfaces.IUpload.GetUploadFieldTypes(ref string[] upload_field_types)
		{
			upload_field_types = this._fieldTypes;
			// Success
			return 1;
		}

		/// <summary>
		/// Fields are processed in array order, which matters in two places. Allow Version Control
		/// only sees a parent document set by an earlier field. Parent Document replaces a Folder
		/// path set earlier, while a later Folder value replaces it. With the constructor's order,
		/// Folder comes first, so a parent document's folder wins. Returns true only if both the
		/// file upload and the metadata upload succeed.
		/// </summary>
		bool PriraTor.Interfaces.IUpload.UploadDocument(string document_path, string index_file_path, ref PriraTor.Interfaces.UploadTargetField[] upload_fields, ref PriraTor.Interfaces.UserConfigurableParameter[] upload_parameters, ref PriraTor.Interfaces.IStatusProvider upload_status)
		{

			UploadDocumentProperties_Class uploadProperties = new UploadDocumentProperties_Class();
			FieldValuesBuilder_Class fieldBuilder = new FieldValuesBuilder_Class();

			string uploadPath = "";
			bool allowVersioning = false;

			// Publish stays Default unless the Publish field has a value, because empty values are
			// skipped below.
			uploadProperties.Publish = PublishingMode.Default;

			foreach (var wField in upload_fields)
			{
				// Empty values are ignored, so the corresponding properties keep their defaults.
				if (string.IsNullOrEmpty(wField.Value))
				{
					continue;
				}

				switch (wField.FieldName)
				{
					// The property set name is only used to build custom fields; it is not sent as
					// metadata.
					case BUILTIN_UPLOAD_FIELD_PROPERTY_SET:
						break;
					case BUILTIN_UPLOAD_FIELD_PATH:
						uploadPath = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_DOCUMENT_TYPE:
						// Types whose value begins with "generic" leave DocumentTypeID unset. Any
						// other value must be "Name::ID" with an integer ID, or the upload fails.
						if (wField.Value.StartsWith("generic", StringComparison.CurrentCultureIgnoreCase))
						{
							break;
						}
						
						// For example, "Invoice::12" splits into "Invoice" and "12", and
						// DocumentTypeID becomes 12.
						string[] doctype_parts = wField.Value.Split(new string[] { "::" }, StringSplitOptions.None);
						int doctype_id;
						if (doctype_parts.Length < 2 || !int.TryParse(doctype_parts[1], out doctype_id))
						{
							_connection.PluginLogger.LogUserErrorMessage(string.Format("Document type value of {0} is invalid!", wField.Value));
							return false;
						}
						
						uploadProperties.DocumentTypeID = doctype_id;
						break;
					case BUILTIN_UPLOAD_FIELD_VERSION_COMMENTS:
						uploadProperties.VersionComments = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_DOCUMENT_NAME:
						uploadProperties.DocumentName = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_AUTHOR:
						uploadProperties.Author = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_DESCRIPTION:
						uploadProperties.Description = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_UPDATE_INSTRUCTIONS:
						uploadProperties.UpdateInstructions = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_DOCUMENT_SOURCE:
						uploadProperties.Source = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_DOCUMENT_LANGUAGE:
						uploadProperties.Language = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_IMPORTANCE:
						// These three numeric and date fields are parsed with Parse, not TryParse.
						// Text that does not parse raises an exception out of UploadDocument,
						// since this method has no catch.
						uploadProperties.Importance = short.Parse(wField.Value);
						break;
					case BUILTIN_UPLOAD_FIELD_PERCENT_COMPLETE:
						uploadProperties.PercentComplete = int.Parse(wField.Value);
						break;
					case BUILTIN_UPLOAD_FIELD_COMPLETION_DATE:
						uploadProperties.CompletionDate = DateTime.Parse(wField.Value);
						break;
					case BUILTIN_UPLOAD_FIELD_RETENTION_STATUS:
						// Only these six exact, case-sensitive strings are recognised. Any other
						// text leaves RetentionStatus unchanged.
						switch (wField.Value)
						{
							case "0":
							case "no retention":
								uploadProperties.RetentionStatus = 0;
								break;
							case "1":
							case "forever":
								uploadProperties.RetentionStatus = 1;
								break;
							case "2":
							case "until the specified date":
								uploadProperties.RetentionStatus = 2;
								break;
						}
						break;
					case BUILTIN_UPLOAD_FIELD_RETENTION_DATE:
						uploadProperties.RetentionDate = DateTime.Parse(wField.Value);
						break;
					case BUILTIN_UPLOAD_FIELD_OWNER:
						uploadProperties.Owner = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_KEYWORDS:
						uploadProperties.Keywords = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_COMMENTS:
						uploadProperties.Comments = wField.Value;
						break;
					case BUILTIN_UPLOAD_FIELD_RUN_WORKFLOW:
						uploadProperties.Workflow = new FlowStartProperties_Class(wField.Value);
						break;
					case BUILTIN_UPLOAD_FIELD_ALLOW_VERSION_CONTROL:
						// The pattern is anchored only at the start. So "1", "TRUE", "y" and any
						// text beginning with T, Y or 1 count as true, while "false" and "0" do
						// not. A parent document set by an earlier field forces true regardless.
						allowVersioning = System.Text.RegularExpressions.Regex.IsMatch(wField.Value, "^(T(rue)?|Y(es)?|1)", System.Text.RegularExpressions.RegexOptions.IgnoreCase) || !string.IsNullOrEmpty(uploadProperties.ParentDocument);
						break;
					case BUILTIN_UPLOAD_FIELD_PUBLISH:
						// Publish means make the document checked in
						if (System.Text.RegularExpressions.Regex.IsMatch(wField.Value, "^(T(rue)?|Y(es)?|1)", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
						{
							uploadProperties.Publish = PublishingMode.Published;
						}
						else
						{
							uploadProperties.Publish = PublishingMode.Unpublished;
						}
						break;
					case BUILTIN_UPLOAD_FIELD_PARENT_DOCUMENT:
						uploadProperties.ParentDocument = wField.Value;

						if (string.IsNullOrEmpty(wField.Value))
						{
							break;
						}
						// The upload folder becomes everything before the parent's last backslash.
						// For example, "\\Contracts\\Current\\deal.pdf" gives
						// "\\Contracts\\Current". A value with no backslash gives an empty folder.
						// Replacing a parent always enables versioning.
						uploadPath = wField.Value.Substring(0, Math.Max(0, wField.Value.LastIndexOf('\\')));
						allowVersioning = true;
						break;
					case BUILTIN_UPLOAD_FIELD_ASSOCIATIONS:
						uploadProperties.DocumentAssociations = wField.Value;
						break;
					default: // Assume property set field
						// Any name reaching this branch must contain "::", because index 1 is
						// read. For example, "Client::Contract Info(3)::0" gives field "Client"
						// and set "Contract Info(3)".
						string fieldName = wField.FieldName.Split(new string[] { "::" }, StringSplitOptions.None)[0];
						string propertysetName = wField.FieldName.Split(new string[] { "::" }, StringSplitOptions.None)[1];

						int version = GetPropertySetVersionFromName(propertysetName);
						// Strip version number suffix if it exists
						if (version > 0)
						{
							// For example, with version 3, every "(3)" is removed and the result
							// trimmed, so "Contract Info(3)" becomes "Contract Info".
							propertysetName = propertysetName.Replace(string.Format("({0})", version), "")
											.Trim();
						}

						// Numerous properties are delimited with the character: ",". Need to split this into many values to add to the fields
						if (propertysetName == "ZENSATEC_KEYWORDS")
						{
							// The check uses the set name after the version is stripped. For
							// example, "a, b,c" adds three values: "a", "b" and "c".
							string[] multiValues = wField.Value.Split(new char[] { ',' });
							for (int x = 0; x < multiValues.Length; x++)
							{	
								fieldBuilder.AddPropertySetField(propertysetName, version, fieldName, multiValues[x].Trim());
							}
						}
						else
						{
							fieldBuilder.AddPropertySetField(propertysetName, version, fieldName, wField.Value);
						}

						break;
				}
			}

			// Get whole upload path
			string wholeUploadPath = "";
			// Without a parent, the source file's extension is appended to the chosen name. For
			// example, "Report" with document_path "scan.pdf" becomes "Report.pdf", combined with
			// the Folder path.
			if (string.IsNullOrEmpty(uploadProperties.ParentDocument))
			{
				uploadProperties.DocumentName += System.IO.Path.GetExtension(document_path);
				wholeUploadPath = System.IO.Path.Combine(uploadPath, uploadProperties.DocumentName);
			}
			else
			{
				//Use the parent document's name (so that the upload will "replace" the parent document)
				uploadProperties.DocumentName = uploadProperties.ParentDocument.Substring(uploadProperties.ParentDocument.LastIndexOf('\\') + 1);
				// This joins with a literal backslash rather than Path.Combine, so the parent's
				// folder and file name are kept exactly.
				wholeUploadPath = uploadPath + "\\" + uploadProperties.DocumentName;
			}
			// Collects every property set value gathered by the default branch above.
			uploadProperties.PropertySets = fieldBuilder.PropertySets;
			

			bool bReturn = false;
			
			// The status is advanced by IncrementStatus at each later step: metadata, optional
			// associations, then success or failure.
			upload_status.ProgessIncrements = 3;
			upload_status.SetStatus("Uploading File Content", 0);

			#region Upload File Content
			_connection.PluginLogger.LogInfoNormal("Uploading file content to server");
			int uploadedDocID = 0;
			string finalizedDocName = "";
			// The file content goes up first and returns the server's document ID and the name it
			// finally stored. Associations and metadata are only attempted if this succeeds.
			if (_connection.IXConnector.UploadFile(document_path, wholeUploadPath, uploadProperties.VersionComments, allowVersioning, out uploadedDocID, out finalizedDocName))
			{
				_connection.PluginLogger.LogInfoNormal("Upload file content successful");
				#endregion

				#region Apply Document Metadata
				_connection.PluginLogger.LogInfoNormal("Applying metadata to document");
				// This step only reports progress; the metadata itself is sent by the
				// UploadDocument call further down.
				upload_status.IncrementStatus("Applying Document Metadata");
				#endregion

				#region Apply Associations
				// Associations use the path under the name reported by the server, if any.
				if (!string.IsNullOrEmpty(uploadProperties.DocumentAssociations))
				{
					_connection.PluginLogger.LogInfoNormal("Applying document associations");
					upload_status.IncrementStatus("Applying Document Associations");
					// The association source uses the server-reported name when one came back, so
					// it points at the document that was actually stored. Its bool result does not
					// change bReturn.
					AssociateDocuments(string.IsNullOrEmpty(finalizedDocName) ? wholeUploadPath : System.IO.Path.Combine(uploadPath, finalizedDocName), uploadProperties.DocumentAssociations);
				}
				#endregion

				#region Upload Metadata
				//if the name of hte document changed as a result of the upload, modify the destination to account for it
				if (!string.IsNullOrEmpty(finalizedDocName) && uploadProperties.DocumentName != finalizedDocName)
				{
					// For example, if DocumentName was "Report.pdf" and the server reported
					// "Report_2.pdf", the metadata is sent to uploadPath + "\\Report_2.pdf".
					wholeUploadPath = uploadPath + "\\" + finalizedDocName;
					uploadProperties.DocumentName = finalizedDocName;
				}

				if (_connection.IXConnector.UploadDocument(wholeUploadPath, uploadProperties))
				{
					_connection.PluginLogger.LogInfoNormal("Upload successful");
					upload_status.IncrementStatus("Upload successful");
					// The server-side ID is recorded only after both uploads succeed.
					_connection.LastDocumentId = uploadedDocID;
					bReturn = true;
				}
			}
			#endregion
			

			if (!bReturn) // status hasn't been updated in the middle of all this, so update it with something
			{
				// LastErrorMessage holds the message from the last connector call that failed.
				upload_status.IncrementStatus("Upload failed");
				// Get error for log message
				string error = _connection.IXConnector.LastErrorMessage;
				_connection.PluginLogger.LogUserErrorMessage(error);
			}

			return bReturn;
		}

		/// <summary>
		/// Applies associations to a document in DorsaRix
		/// </summary>
		/// <param name="source_path">The full uploaded path of the document in DorsaRix</param>
		/// <param name="associated_documents_string">A serialised collection of associated documents seperated in a ToString raw format.
		/// Collection items are seperated with 3x spaces and a pipe (" ||| "), while the nested properties of an item are seperated with 2x spaces and a pipe (" || ")</param>
		/// <returns></returns>
		public bool AssociateDocuments(string source_path, string associated_documents_string)
		{
			try
			{
				string[] items = associated_documents_string.Split(new string[] { " ||| " }, StringSplitOptions.RemoveEmptyEntries);
				List<global::DorsaRix.Interfaces.Associations.AssociatedDocument> newAssociations = new List<global::DorsaRix.Interfaces.Associations.AssociatedDocument>();

				foreach (string item in items)
				{
					string[] nestedProperties = item.Split(new string[] { " || " }, StringSplitOptions.RemoveEmptyEntries);
					int typeID;
					if (nestedProperties != null && nestedProperties.Length == 2 && int.TryParse(nestedProperties[1], out typeID))
					{
						newAssociations.Add(new global::DorsaRix.Interfaces.Associations.AssociatedDocument()
						{
							AssociatedDocumentPath = nestedProperties[0],
							AssociationType = (global::DorsaRix.Interfaces.Associations.AssociationType)typeID
						});
					}
				}

				return _connection.IXConnector.AssociateDocuments(source_path, newAssociations.ToArray());
			}
			catch (Exception ex)
			{
				_connection.PluginLogger.LogException(ex);
				return false;
			}
		}

		/// <summary>
		/// Returns the number in a trailing "(n)" on the name, or 0 if there is none. For example,
		/// "Contract Info(3)" gives 3, while "Contract Info" and "Set(3) x" give 0 because the
		/// pattern is anchored at the end. Digits too large for int make Parse throw; that is
		/// logged, and 0 is returned.
		/// </summary>
		private int GetPropertySetVersionFromName(string property_set_name)
		{
			int iReturn = 0;

			try
			{
				if (System.Text.RegularExpressions.Regex.IsMatch(property_set_name, @"\((\d+)\)$"))
				{
					_connection.PluginLogger.LogInfoNormal("Extracting Property Set Version");
					iReturn = int.Parse(System.Text.RegularExpressions.Regex.Match(property_set_name, @"(?<=\()\d+(?=\)$)").Value);
				}
				return iReturn;
			}
			catch (Exception ex)
			{
				_connection.PluginLogger.LogErrorSevere("Error in GetPropertySetVersionFromName: Unable to determine property set version from name: {0}", new object[] { ex.Message });
				return 0;
			}
		}

		PriraTor.Interfaces.UserConfigurableParameter[] PriraTor.Interfaces.IUpload.UploadParameters
		{
			// Returns null because this uploader exposes no user-configurable parameters.
			get { return null; }
		}
		#endregion
	}
}
