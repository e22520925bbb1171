/*
 * Implements the WorkSite upload action. It declares three upload settings and a fixed set of
 * upload fields, lets the user browse WorkSite for certain field values, and uploads a document.
 * On upload, GetUploadProperties turns the settings and every non-empty field value into one
 * UploadDocumentSettings object, which UploadDocument hands to the WorkSiteClient from the shared
 * Connector. Custom1 to Custom30 and any field name the user types in become typed custom
 * attributes or additional properties, converted by ConvertUploadFieldValue. Both entry points
 * open their own connection per call and turn any exception into a logged user error and
 * ActionResult.Error.
 */
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.WorkSite.Library;
using System;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PriraTor.Connectors.WorkSite.Client.Actions
{
    /// <summary>
    /// Holds no state of its own besides the Connector, so each method call works only from the
    /// settings and field sets passed in.
    /// </summary>
    internal class UploadDocumentProvider : IUploadDocument
    {
        /// <summary>
        /// Prefix shared by the field names offered in GetBuiltinUploadFields and stripped again in
        /// GetUploadProperties to recover the attribute number, so changing it affects both sides.
        /// </summary>
        const string CUSTOM_FIELD_PREFIX = "Custom";
        /// <summary>
        /// Upper bound of the Custom field loop, so the field set offers Custom1 to Custom30.
        /// </summary>
        const int MAX_WORKSITE_CUSTOM_FIELDS = 30;
        /// <summary>
        /// Setting IDs below are used both to declare the settings and to read them back by indexer
        /// in GetUploadProperties and BrowseStaticFieldValue, so the strings must match in all
        /// places.
        /// </summary>
        const string PARAM_ID_CLIENT_ATTRIBUTE = "ClientAttribute";
        const string PARAM_ID_MATTER_ATTRIBUTE = "MatterAttribute";
        const string PARAM_ID_CREATE_MISSING_FOLDERS = "CreateMissingFolders";

        /// <summary>
        /// Field names are matched exactly by the switch in GetUploadProperties and in
        /// BrowseStaticFieldValue; a name that is not listed falls into the custom or additional
        /// property branch instead.
        /// </summary>
        const string FIELD_NAME_DESCRIPTION = "Description";
        const string FIELD_NAME_AUTHOR = "Author";
        const string FIELD_NAME_CLASS = "Class";
        const string FIELD_NAME_COMMENTS = "Comments";
        const string FIELD_NAME_DATABASE = "Database";
        const string FIELD_NAME_DECLARE_AS_RECORD = "Declare As Record";
        const string FIELD_NAME_FOLDER = "Folder";
        const string FIELD_NAME_LOCATION = "Location";
        const string FIELD_NAME_OPERATOR = "Operator";
        const string FIELD_NAME_POPULATE_CLIENT_USING_MATTER = "Populate Client Using Matter";
        const string FIELD_NAME_PRIVATE_SEARCH_FOLDER = "Private Search Folder";
        const string FIELD_NAME_PUBLIC_SEARCH_FOLDER = "Public Search Folder";
        const string FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION = "Parent Document New Version";
        const string FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION = "Parent Document Replace Version";
        const string FIELD_NAME_SECURITY_DEFAULT_VISIBILITY = "Security Default Visibility";
        const string FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS = "Security Include External Users/Groups";
        const string FIELD_NAME_SECURITY_INHERITED = "Security Inherited";
        const string FIELD_NAME_SECURITY_USER_ACL = "Security User ACL";
        const string FIELD_NAME_SECURITY_GROUP_ACL = "Security Group ACL";
        /// <summary>
        /// SharedAs is offered as a field but GetUploadProperties skips it, so its value never
        /// reaches the upload settings.
        /// </summary>
        const string FIELD_NAME_SHAREDAS = "SharedAs";
        const string FIELD_NAME_SUBCLASS = "SubClass";
        const string FIELD_NAME_SUB_FOLDER = "Sub Folder";
        const string FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY = "Workspace By Custom Property";
        const string FIELD_NAME_WORKSPACE_BY_DESCRIPTION = "Workspace By Description";
        const string FIELD_NAME_WORKSPACE_BY_NAME = "Workspace By Name";
        const string FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT = "Copy Profile From Document";
        const string FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT = "Copy Security From Document";

        /// <summary>
        /// Type names double as the values compared against ITargetField.SelectedType in
        /// ConvertUploadFieldValue, so adding a type here needs a matching case there.
        /// </summary>
        const string FIELD_TYPE_STRING = "String";
        const string FIELD_TYPE_BOOLEAN = "Boolean";
        const string FIELD_TYPE_CURRENCY = "Currency";
        const string FIELD_TYPE_DATE = "Date";
        const string FIELD_TYPE_NUMBER = "Number";

        /// <summary>
        /// Separator for several folder IDs in one Folder value, for example "100 || 200 || 300".
        /// </summary>
        const string FOLDER_DELIMITER = " || ";

        readonly Connector _connector;
        /// <summary>
        /// Type list for built-in fields, which can only be strings.
        /// </summary>
        readonly string[] STRING_FIELD_TYPES = new string[] { FIELD_TYPE_STRING };
        /// <summary>
        /// Type list for Custom fields and arbitrary fields, which can be converted to any of these
        /// five types.
        /// </summary>
        readonly string[] CUSTOM_FIELD_TYPES = new string[] { FIELD_TYPE_STRING, FIELD_TYPE_BOOLEAN, FIELD_TYPE_CURRENCY, FIELD_TYPE_DATE, FIELD_TYPE_NUMBER };

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }
        /// <summary>
        /// Declares the three upload settings that GetUploadProperties reads back with int.Parse
        /// and Checked, and always returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
            {
            // NumericOnly validation and the default "1" keep this value parseable, since
            // GetUploadProperties uses int.Parse on it with no fallback.
            upload_settings.AddTextSetting(PARAM_ID_CLIENT_ATTRIBUTE,
                                            "Client Attribute",
                                            "The WorkSite Client Attribute. Default is 1",
                                            ConnectorTextBoxValidations.NumericOnly,
                                            "1");

            upload_settings.AddTextSetting(PARAM_ID_MATTER_ATTRIBUTE,
                                            "Matter Attribute",
                                            "The WorkSite Matter Attribute. Default is 2",
                                            ConnectorTextBoxValidations.NumericOnly,
                                            "2");

            // Becomes UploadDocumentSettings.CreateMissingFolders; per its own help text,
            // unchecked makes the upload fail when a sub folder is missing.
            upload_settings.AddCheckBoxSetting(PARAM_ID_CREATE_MISSING_FOLDERS,
                                                "Create Missing Folders",
                                                "Check this option to automatically create missing sub folders, or leave unchecked to force the upload to fail when a sub folder is missing");

            return true;
        }

        /// <summary>
        /// Fills the field set with every built-in field, then Custom1 to Custom30, and always
        /// returns Success.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Applies to fields the user adds by name, which GetUploadProperties later sends as
            // additional properties converted by their selected type.
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            // Add Built-In Fields
            upload_field_set.AddField(FIELD_NAME_DESCRIPTION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_AUTHOR, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            // Class is the only built-in field given "DOC" in the second argument and true in the
            // third.
            upload_field_set.AddField(FIELD_NAME_CLASS, "DOC", true, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            upload_field_set.AddField(FIELD_NAME_COMMENTS, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_DATABASE, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_DECLARE_AS_RECORD, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            // The final true argument is passed for exactly the nine fields that
            // BrowseStaticFieldValue has a case for (Class, Folder, Operator, both Parent Document
            // fields, Populate Client Using Matter, SubClass and both Copy From Document fields),
            // so adding a browse case and this flag go together.
            upload_field_set.AddField(FIELD_NAME_FOLDER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            upload_field_set.AddField(FIELD_NAME_LOCATION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_OPERATOR, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            upload_field_set.AddField(FIELD_NAME_POPULATE_CLIENT_USING_MATTER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            upload_field_set.AddField(FIELD_NAME_PRIVATE_SEARCH_FOLDER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_PUBLIC_SEARCH_FOLDER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_SECURITY_DEFAULT_VISIBILITY, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_SECURITY_INHERITED, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_SECURITY_USER_ACL, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_SECURITY_GROUP_ACL, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_SHAREDAS, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_SUBCLASS, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            upload_field_set.AddField(FIELD_NAME_SUB_FOLDER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_DESCRIPTION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_NAME, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, false);

            upload_field_set.AddField(FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            upload_field_set.AddField(FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                                        ValueRequiredTypes.None, true);

            // Add Virtual Fields for custom fields
            for (int index = 1; index <= MAX_WORKSITE_CUSTOM_FIELDS; index++)
            {
                // Each Custom field defaults to String but can be switched to any of the five
                // custom types, which ConvertUploadFieldValue honours at upload time.
                upload_field_set.AddField(CUSTOM_FIELD_PREFIX + index.ToString(), "",
                                            false,
                                            CUSTOM_FIELD_TYPES,
                                            FIELD_TYPE_STRING, 
                                            0, 
                                            0,
                                            ValueRequiredTypes.None,
                                            false);
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Adds nothing; all fields come from GetBuiltinUploadFields.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context,
                                                  Sdk.Client.ISettings connection_settings,
                                                  Sdk.Client.ISettings upload_settings,
                                                  IFieldSet current_field_set,
                                                  ICustomFields custom_fields)
        {
            // No Custom Fields to Add
            return ActionResult.Success;
        }

        /// <summary>
        /// Opens a connection, then shows a WorkSite picker chosen by field_name and writes the
        /// picked value into field_value; returns Success on a pick, Cancelled when the user
        /// cancels or the field has no picker, and Error on connection failure, browse failure or
        /// exception.
        /// </summary>
        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try
            {
                // A failed connection returns Error here with no message from this method.
                if(!_connector.CreateConnection(context, connection_settings, out WorkSiteClient client))
                {
                    return ActionResult.Error;
                }

                switch (field_name)
                {
                    // The dialog writes the chosen value into field_value through ref only when
                    // the user confirms; any other dialog result maps to Cancelled.
                    case FIELD_NAME_CLASS:
                        var class_search_parameters = new SearchFormParameters();
                        class_search_parameters.SearchMode = SearchModes.DocumentClasses;
                        class_search_parameters.FormTitle = "WorkSite Classes";
                        using (var frm = new WorkSiteSearch_Form())
                        {
                            return (frm.ShowDialog(context, client, null, context.OwnerWindowHandle, class_search_parameters, ref field_value) == System.Windows.Forms.DialogResult.OK ? ActionResult.Success : ActionResult.Cancelled);
                        }
                    case FIELD_NAME_SUBCLASS:
                        var subclass_search_parameters = new SearchFormParameters();
                        subclass_search_parameters.SearchMode = SearchModes.DocumentSubClasses;
                        // Sub classes are listed under the class currently in the Class field, so
                        // the user should pick a Class first.
                        subclass_search_parameters.ParentDocumentClassName = current_field_set.Fields[FIELD_NAME_CLASS].Value;
                        subclass_search_parameters.FormTitle = "WorkSite Sub Classes";
                        using (var frm = new WorkSiteSearch_Form())
                        {
                            return (frm.ShowDialog(context, client, null, context.OwnerWindowHandle, subclass_search_parameters, ref field_value) == System.Windows.Forms.DialogResult.OK ? ActionResult.Success : ActionResult.Cancelled);
                        }
                    // Folder browsing limits the picker to folders; the out value replaces
                    // field_value whether or not the browse succeeded.
                    case FIELD_NAME_FOLDER:
                        var browse_types = new BrowseObjectType[] { BrowseObjectType.Folder };
                        var result = client.BrowseFolders(browse_types, "", out field_value, out var message);
                        switch (result)
                        {
                            // Only Success and Cancelled are passed through; every other library
                            // result logs the client's message and becomes Error.
                            case Library.ActionResults.Success: return ActionResult.Success;
                            case Library.ActionResults.Cancelled: return ActionResult.Cancelled;
                            default:
                                context.LogUserErrorMessage(message);
                                return ActionResult.Error;
                        }
                    // All four document-reference fields share one file picker;
                    // GetUploadProperties later parses the Copy fields with TryParseDocumentId,
                    // while the Parent Document fields go to ParentValue as picked.
                    case FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION:
                    case FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT:
                    case FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION:
                    case FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT:
                        var browse_type_document = new BrowseObjectType[] { BrowseObjectType.File };
                        var result_document = client.BrowseFolders(browse_type_document, "", out field_value, out var message_document);
                        switch (result_document)
                        {
                            case Library.ActionResults.Success: return ActionResult.Success;
                            case Library.ActionResults.Cancelled: return ActionResult.Cancelled;
                            default:
                                context.LogUserErrorMessage(message_document);
                                return ActionResult.Error;
                        }
                    // Operators are picked from the WorkSite user list.
                    case FIELD_NAME_OPERATOR:
                        var operator_search_parameters = new SearchFormParameters();
                        operator_search_parameters.SearchMode = SearchModes.Users;
                        operator_search_parameters.FormTitle = "WorkSite Operators";
                        using (var frm = new WorkSiteSearch_Form())
                        {
                            return (frm.ShowDialog(context, client, null, context.OwnerWindowHandle, operator_search_parameters, ref field_value) == System.Windows.Forms.DialogResult.OK ? ActionResult.Success : ActionResult.Cancelled);
                        }
                    case FIELD_NAME_POPULATE_CLIENT_USING_MATTER:
                        // The Matter Attribute setting picks which custom attribute number the
                        // matter search uses; a non-numeric value is reported and ends with Error
                        // before any dialog opens.
                        if (!int.TryParse(upload_settings[PARAM_ID_MATTER_ATTRIBUTE].Value, out int matter_attribute_number))
                        {
                            context.LogUserErrorMessage($"Invalid Matter Attribute ID: {upload_settings[PARAM_ID_MATTER_ATTRIBUTE].Value}");
                            return ActionResult.Error;
                        }
                        var matter_search_parameters = new SearchFormParameters();
                        matter_search_parameters.SearchMode = SearchModes.CustomAttribute;
                        matter_search_parameters.CustomAttributeNumber = matter_attribute_number;
                        matter_search_parameters.FormTitle = "WorkSite Matters";
                        using (var frm = new WorkSiteSearch_Form())
                        {
                            return (frm.ShowDialog(context, client, null, context.OwnerWindowHandle, matter_search_parameters, ref field_value) == System.Windows.Forms.DialogResult.OK ? ActionResult.Success : ActionResult.Cancelled);
                        }
                }

                // Fields without a picker end here as Cancelled, so field_value is left as it came
                // in.
                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the user only sees its message with
                // the method name in front.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("BrowseStaticFieldValue Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Opens a connection, builds the WorkSite upload settings from the field set, uploads
        /// document_path, and on success records the new document number as a "DOCID" reference;
        /// index_file_path and document_info are not read here.
        /// </summary>
        public ActionResult UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, Sdk.Client.IDocumentInfo document_info)
        {
            try
            {
                if(!_connector.CreateConnection(context, connection_settings, out WorkSiteClient client))
                {
                    return ActionResult.Error;
                }

                var fields = upload_field_set.Fields;
                // Exceptions from here, such as int.Parse on a setting or the throws for
                // unparseable Copy From Document values, end up in the catch below as Error.
                var worksite_settings = GetUploadProperties(context.Logger, upload_settings, fields);

                // A blank Database field falls back to the Database from the connection
                // parameters, so the upload always has a database when the connection has one.
                if (string.IsNullOrWhiteSpace(worksite_settings.Database))
                {
                    context.Logger.LogInformation("Database upload field is blank, using Database connection setting instead");
                    worksite_settings.Database = client.ConnectionParams.Database;
                }

                // Starts at 0 and is filled in by the client through ref when the upload succeeds.
                int document_id = 0;
                // A false return leaves error_message as the only explanation, which is logged as
                // a user error below.
                if(client.UploadDocument(document_path, worksite_settings, ref document_id, out var error_message))
                {
                    string document_id_as_string = document_id.ToString();
                    context.Logger.LogDebug("Adding document reference: DocumentId=" + document_id_as_string);
                    // The same ID string fills the last three arguments; for example document 4521
                    // is recorded as "4521" in each.
                    document_references.Add("DOCID", "Document ID", document_id_as_string, document_id_as_string, document_id_as_string);
                    return ActionResult.Success;
                }

                context.LogUserErrorMessage(error_message);
                return ActionResult.Error;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("UploadDocument Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Builds a fresh UploadDocumentSettings per call: the three upload settings first, then
        /// each field with a non-empty value mapped by name; fields are visited in set order, so
        /// when several parent-selecting fields (Folder, search folders, parent documents,
        /// workspaces) have values, the last one visited sets ParentMode and ParentValue.
        /// </summary>
        private UploadDocumentSettings GetUploadProperties(Microsoft.Extensions.Logging.ILogger context, ISettings upload_settings, IEnumerable<ITargetField> upload_fields)
        {
            var ws_upload_settings = new UploadDocumentSettings();
            // int.Parse throws on a blank or non-numeric setting, which the caller's catch reports
            // as an upload error.
            ws_upload_settings.ClientAttributeNumber = int.Parse(upload_settings[PARAM_ID_CLIENT_ATTRIBUTE].Value);
            ws_upload_settings.MatterAttributeNumber = int.Parse(upload_settings[PARAM_ID_MATTER_ATTRIBUTE].Value);
            ws_upload_settings.CreateMissingFolders = upload_settings[PARAM_ID_CREATE_MISSING_FOLDERS].Checked;
            // System attributes and security settings are created up front so the cases below can
            // set their members without null checks.
            ws_upload_settings.SystemAttributes = new DocumentSystemAttributes();
            ws_upload_settings.SecuritySettings = new DocumentSecuritySettings();

            // Both lists start empty, so an upload with no custom or extra fields passes empty
            // lists, not null.
            ws_upload_settings.CustomAttributes = new List<CustomAttributeValue>();
            ws_upload_settings.AdditionalProperties = new List<AdditionalPropertyValue>();

            foreach (var upload_field in upload_fields)
            {
                string value = upload_field.Value;
                // Empty values are skipped entirely, so a field left blank keeps whatever default
                // UploadDocumentSettings gives it.
                if (!string.IsNullOrEmpty(value))
                {
                    switch (upload_field.Name)
                    {
                        // continue moves straight to the next field, so SharedAs is ignored.
                        case FIELD_NAME_SHAREDAS:
                            continue;
                        case FIELD_NAME_DESCRIPTION:
                            ws_upload_settings.SystemAttributes.Description = value;
                            break;
                        case FIELD_NAME_AUTHOR:
                            // A value starting with INHERIT_FROM_FOLDER sets the inherit flag, and
                            // the value is still stored as given.
                            ws_upload_settings.SystemAttributes.Author.InheritFromFolder = ShouldInheritValueFromFolder(value);
                            ws_upload_settings.SystemAttributes.Author.Value = value;
                            break;
                        case FIELD_NAME_CLASS:
                            ws_upload_settings.SystemAttributes.Class.InheritFromFolder = ShouldInheritValueFromFolder(value);
                            ws_upload_settings.SystemAttributes.Class.Value = value;
                            break;
                        case FIELD_NAME_COMMENTS:
                            ws_upload_settings.SystemAttributes.Comment = value;
                            break;
                        case FIELD_NAME_DATABASE:
                            ws_upload_settings.Database = value;
                            break;
                        case FIELD_NAME_DECLARE_AS_RECORD:
                            // Boolean-like fields are text in the field set and are converted with
                            // StringConverter here.
                            ws_upload_settings.SystemAttributes.DeclareAsRecord = StringConverter.ConvertToBoolean(value);
                            break;
                        case FIELD_NAME_FOLDER:
                            // "100 || 200" gives ParentValue "100" and AdditionalFolders holding
                            // "200"; a value without the delimiter gives just ParentValue.
                            var folder_paths = value.Split(new string[] { FOLDER_DELIMITER }, StringSplitOptions.None) ?? Array.Empty<string>();
                            ws_upload_settings.ParentMode = ParentSelectionMode.FolderByID;
                            ws_upload_settings.ParentValue = folder_paths.FirstOrDefault();
                            ws_upload_settings.AdditionalFolders = folder_paths.Skip(1);
                            break;
                        case FIELD_NAME_LOCATION:
                            ws_upload_settings.SystemAttributes.Location = value;
                            break;
                        case FIELD_NAME_OPERATOR:
                            ws_upload_settings.SystemAttributes.Operator.InheritFromFolder = ShouldInheritValueFromFolder(value);
                            ws_upload_settings.SystemAttributes.Operator.Value = value;
                            break;
                        case FIELD_NAME_POPULATE_CLIENT_USING_MATTER:
                            ws_upload_settings.PopulateClientUsingMatter = value;
                            break;
                        case FIELD_NAME_PRIVATE_SEARCH_FOLDER:
                            // Each parent-selecting case overwrites ParentMode and ParentValue set
                            // by any earlier one.
                            ws_upload_settings.ParentMode = ParentSelectionMode.PrivateSearchFolder;
                            ws_upload_settings.ParentValue = value;
                            break;
                        case FIELD_NAME_PUBLIC_SEARCH_FOLDER:
                            ws_upload_settings.ParentMode = ParentSelectionMode.PublicSearchFolder;
                            ws_upload_settings.ParentValue = value;
                            break;
                        case FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION:
                            ws_upload_settings.ParentMode = ParentSelectionMode.DocumentNewVersion;
                            ws_upload_settings.ParentValue = value;
                            break;
                        case FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION:
                            ws_upload_settings.ParentMode = ParentSelectionMode.DocumentReplaceVersion;
                            ws_upload_settings.ParentValue = value;
                            break;
                        case FIELD_NAME_SECURITY_DEFAULT_VISIBILITY:
                            ws_upload_settings.SecuritySettings.DefaultVisibility = value;
                            break;
                        case FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS:
                            ws_upload_settings.SecuritySettings.IncludeExternalMembers = StringConverter.ConvertToBoolean(value);
                            break;
                        case FIELD_NAME_SECURITY_INHERITED:
                            ws_upload_settings.SecuritySettings.Inherited = StringConverter.ConvertToBoolean(value);
                            break;
                        case FIELD_NAME_SECURITY_USER_ACL:
                            ws_upload_settings.SecuritySettings.UserACLs = value;
                            break;
                        case FIELD_NAME_SECURITY_GROUP_ACL:
                            ws_upload_settings.SecuritySettings.GroupACLs = value;
                            break;
                        case FIELD_NAME_SUBCLASS:
                            ws_upload_settings.SystemAttributes.SubClass.InheritFromFolder = ShouldInheritValueFromFolder(value);
                            ws_upload_settings.SystemAttributes.SubClass.Value = value;
                            break;
                        // Sub Folder is passed through as text; CreateMissingFolders decides what
                        // happens when it does not exist.
                        case FIELD_NAME_SUB_FOLDER:
                            ws_upload_settings.Subfolder = value;
                            break;
                        case FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY:
                            ws_upload_settings.ParentMode = ParentSelectionMode.WorkspaceByCustomProperty;
                            ws_upload_settings.ParentValue = value;
                            break;
                        case FIELD_NAME_WORKSPACE_BY_DESCRIPTION:
                            ws_upload_settings.ParentMode = ParentSelectionMode.WorkspaceByDescription;
                            ws_upload_settings.ParentValue = value;
                            break;
                        case FIELD_NAME_WORKSPACE_BY_NAME:
                            ws_upload_settings.ParentMode = ParentSelectionMode.WorkspaceByName;
                            ws_upload_settings.ParentValue = value;
                            break;
                        case FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT:
                            // The value must hold a parseable document ID; otherwise the exception
                            // aborts building the settings and the upload returns Error.
                            if(!WorkSiteClient.TryParseDocumentId(context, value, out int profile_document_id, out _))
                            {
                                throw new Exception("Unable to extract document number from field 'Copy Profile From Document', Value = '" + value + "'");
                            }
                            ws_upload_settings.CopyProfileFromDocument = profile_document_id;
                            break;
                        case FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT:
                            if (!WorkSiteClient.TryParseDocumentId(context, value, out int security_document_id, out _))
                            {
                                throw new Exception("Unable to extract document number from field 'Copy Security From Document', Value = '" + value + "'");
                            }
                            ws_upload_settings.CopySecurityFromDocument = security_document_id;
                            break;
                        default:

                            // Custom1 to 30 are handled separately as they are custom typed fields 
                            if (Regex.IsMatch(upload_field.Name,"^Custom[0-9]{1,2}$",RegexOptions.IgnoreCase))
                            {
                                // Names like "Custom7" or "custom07" match; the number is taken
                                // from the name and the value is converted only when not
                                // inheriting, so an inherited attribute carries no Value.
                                var custom_attribute = new CustomAttributeValue();
                                // For example "Custom12" becomes "12" and then attribute number
                                // 12.
                                custom_attribute.Number = int.Parse(upload_field.Name.Replace(CUSTOM_FIELD_PREFIX, ""));
                                custom_attribute.InheritFromFolder = ShouldInheritValueFromFolder(upload_field.Value);
                                if (!custom_attribute.InheritFromFolder)
                                {
                                    custom_attribute.Value = ConvertUploadFieldValue(upload_field);
                                }
                                ws_upload_settings.CustomAttributes.Add(custom_attribute);
                            }
                            else
                            {
                                // Any other name, such as one typed in by the user, becomes an
                                // additional property under that exact name, with the same inherit
                                // rule as custom attributes.
                                var additional_prop = new AdditionalPropertyValue();
                                additional_prop.Name = upload_field.Name;
                                additional_prop.InheritFromFolder = ShouldInheritValueFromFolder(upload_field.Value);
                                if (!additional_prop.InheritFromFolder)
                                {
                                    additional_prop.Value = ConvertUploadFieldValue(upload_field);
                                }

                                ws_upload_settings.AdditionalProperties.Add(additional_prop);
                            }
                            break;
                    }
                }
            }

            return ws_upload_settings;
        }

        /// <summary>
        /// True when the value is non-blank and begins with INHERIT_FROM_FOLDER in any letter case,
        /// for example "inherit_from_folder" or "INHERIT_FROM_FOLDER:x".
        /// </summary>
        private static bool ShouldInheritValueFromFolder(string value_to_test)
        {
            return (!string.IsNullOrWhiteSpace(value_to_test) && value_to_test.StartsWith("INHERIT_FROM_FOLDER", StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Turns the field's text into the CLR type for its SelectedType: bool, decimal, a date, an
        /// integer or the string itself; an unlisted type also returns the raw string.
        /// </summary>
        private static Object ConvertUploadFieldValue(ITargetField upload_field)
        {
            switch (upload_field.SelectedType)
            {
                case FIELD_TYPE_BOOLEAN:
                    return StringConverter.ConvertToBoolean(upload_field.Value);
                case FIELD_TYPE_CURRENCY:
                    return ConvertCurrencyString(upload_field.Value);
                case FIELD_TYPE_DATE:
                    return StringConverter.ConvertToDate(upload_field.Value);
                case FIELD_TYPE_NUMBER:
                    return StringConverter.ConvertToInteger(upload_field.Value);
                case FIELD_TYPE_STRING:
                    return upload_field.Value;
            }

            return upload_field.Value;
        }

        /// <summary>
        /// Strips everything but digits, dots and minus signs before parsing, so "$1,234.50"
        /// becomes "1234.50" and then 1234.50; a value left empty after stripping makes
        /// Decimal.Parse throw.
        /// </summary>
        private static decimal ConvertCurrencyString(string input_value)
        {
            return Decimal.Parse(Regex.Replace(input_value, @"[^\d\.-]", ""));
        }
    }
}
