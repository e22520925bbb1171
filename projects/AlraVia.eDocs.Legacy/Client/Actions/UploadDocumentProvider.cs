/*
 * Defines the upload fields for eDocs and carries out uploads. GetBuiltinUploadFields declares the
 * fixed fields, and GetCustomUploadFields adds one field per column of the selected profile form.
 * BrowseStaticFieldValue routes each field's browse to the matching client lookup. UploadDocument
 * folds the non-empty field values into an UploadDocumentOptions, then either adds a version under
 * a parent document or uploads a new document. It then links any related documents and reports the
 * resulting document number. The field-name constants act as switch keys in every method, so a
 * name must match across all of them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.AlraVia.eDocs;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    internal class UploadDocumentProvider : IUploadDocument
    {
        /// <summary>
        /// ACROBAT becomes the default application id and DEF_PROF the default profile form in the
        /// builtin field set.
        /// </summary>
        private const string ACROBAT_FORMAT_NAME            = "ACROBAT";        private const string PROPERTY_VALUE_DEFAULT_PROFILE     = "DEF_PROF";      
        private const string DOCUMENT_NAME                      = "DOCNAME";        
        private const string APPLICATION_ID                     = "APP_ID";        
        private const string AUTHOR_ID                          = "AUTHOR_ID";
        /// <summary>
        /// These names contain spaces and are matched in string switches, which compare ordinally
        /// and case-sensitively against field.Name.
        /// </summary>
        private const string DOCUMENT_TRUSTEES                  = "Document Trustees";
        private const string PARENT_DOCUMENT_NUMBER             = "Parent Document Number";
        private const string REPLACE_DOCUMENT                   = "Replace Parent Document Number";
        private const string PARENT_FOLDER_NUMBER               = "Parent Folder Number";
        private const string DOCUMENT_IS_RELATED_TO             = "Document Is Related To";
        /// <summary>
        /// Compared case-insensitively against the trustees field value to select inheritance
        /// instead of an explicit trustee list.
        /// </summary>
        private const string INHERIT_FROM_DEFAULTS              = "INHERIT_FROM_DEFAULTS";
                
        private const string PROFILE_FORM                       = "PROFILE_FORM";
        private const string STORAGE                            = "STORAGE";
        private const string TYPIST_ID                          = "TYPIST_ID";        
        private const string TYPE_ID                            = "TYPE_ID";
        private const string VERSION_COMMENT                    = "VERSION_COMMENT";
        private const string FIELD_TYPE_STRING                  = "String";
        private const string FIELD_TYPE_BOOLEAN                 = "Boolean";
        private const string FIELD_TYPE_CURRENCY                = "Currency";
        private const string FIELD_TYPE_DATE                    = "Date";
        private const string FIELD_TYPE_DECIMAL                 = "Decimal";
        private const string FIELD_TYPE_INTEGER                 = "Integer";
        private const string FIELD_TYPE_TEXT                    = "Text";
        private readonly IClientConnector _connector;
        /// <summary>
        /// Builtin fields may only be String, while custom and arbitrary fields may choose any of
        /// the seven upload types.
        /// </summary>
        private readonly string [] STRING_ONLY = { FIELD_TYPE_STRING };        private readonly string[] UPLOAD_FIELD_TYPES
            = { FIELD_TYPE_STRING, FIELD_TYPE_BOOLEAN, FIELD_TYPE_CURRENCY, FIELD_TYPE_DATE, FIELD_TYPE_DECIMAL, FIELD_TYPE_INTEGER, FIELD_TYPE_TEXT };

        public UploadDocumentProvider (IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException (nameof (connector));
        }

        public bool SettingDefinitions (IContext context, ISettings setting_definitions)
            => true;

        public ActionResult GetBuiltinUploadFields (IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Only DOCNAME and VERSION_COMMENT stay visible, and DOCNAME is the only field set to
            // prompt for a value.
            upload_field_set.AddField (DOCUMENT_NAME,       "",                             false,  STRING_ONLY, FIELD_TYPE_STRING, value_required: ValueRequiredTypes.Prompt);
            upload_field_set.AddField (APPLICATION_ID,      ACROBAT_FORMAT_NAME,            true,   STRING_ONLY, FIELD_TYPE_STRING, value_required: ValueRequiredTypes.No, hidden: true);
            upload_field_set.AddField (AUTHOR_ID,           "",                             false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            upload_field_set.AddField (DOCUMENT_TRUSTEES,   "",                             false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            upload_field_set.AddField (PARENT_DOCUMENT_NUMBER,"",                           false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            upload_field_set.AddField (REPLACE_DOCUMENT,    "",                             false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            upload_field_set.AddField (PARENT_FOLDER_NUMBER,"",                             false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            upload_field_set.AddField (PROFILE_FORM,        PROPERTY_VALUE_DEFAULT_PROFILE,  false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);            upload_field_set.AddField (STORAGE,             "",                             false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            upload_field_set.AddField (TYPIST_ID,           "",                             false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            upload_field_set.AddField (TYPE_ID,             "",                             false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            upload_field_set.AddField (VERSION_COMMENT,     "",                             false,  STRING_ONLY, FIELD_TYPE_STRING);
            upload_field_set.AddField (DOCUMENT_IS_RELATED_TO,"",                           false,  STRING_ONLY, FIELD_TYPE_STRING, hidden: true);
            // Any extra field name a user enters falls into the default branch of UploadDocument
            // and becomes a profile column value.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = UPLOAD_FIELD_TYPES;
            return ActionResult.Success;
        }        

        public ActionResult GetCustomUploadFields (IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            try {
                if (!_connector.GetOrCreateClient (context, connection_settings, out var client)) {
                    return ActionResult.Error;
                }

                // The columns come from whichever profile form and application id the field set
                // currently holds, so changing either one changes the custom fields offered.
                var profile_form_name = current_field_set.BuiltinFields [PROFILE_FORM].Value;
                var current_application_id = current_field_set.BuiltinFields [APPLICATION_ID].Value;
                if (!client.GetProfileFormColumns (profile_form_name, current_application_id, out var profile_form_columns)) {
                    return ActionResult.Error;
                }

                foreach (var profile_form_column in profile_form_columns) {
                    string field_type;
                    // Example: a DateType column is preselected as "Date", while a StringType or
                    // any other type becomes "String".
                    switch (profile_form_column.ColumnType) {
                        case FieldTypes.DateType:    field_type = FIELD_TYPE_DATE;    break;
                        case FieldTypes.IntegerType: field_type = FIELD_TYPE_INTEGER; break;
                        default:                     field_type = FIELD_TYPE_STRING;  break;
                    }
                    // Each column is offered with an empty default, all upload types allowed, and
                    // the mapped type preselected.
                    custom_fields.AddField (
                        profile_form_column.ColumnName,
                        "",
                        false,
                        UPLOAD_FIELD_TYPES,
                        field_type);
                }
                return ActionResult.Success;
            }
            catch (Exception ex) {
                context.Logger.LogWarning (ex, ex.ToString ());
                context.LogUserErrorMessage ("Get Custom Fields Error = " + ex.Message);
                return ActionResult.Error;
            }
        }

        public ActionResult BrowseStaticFieldValue (IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            try {
                if (!_connector.GetOrCreateClient (context, connection_settings, out var client)) {
                    return ActionResult.Error;
                }        
                // Every branch below either assigns a result or returns early, so this initial
                // value never reaches the result mapping.
                var lookup_result = EdocsResult.Cancelled;
                switch (field_name) {                    
                    // The trustees lookup depends on the profile form, so an empty PROFILE_FORM is
                    // reported to the user as an error instead of opening the lookup.
                    case DOCUMENT_TRUSTEES: {                        var profile_form_name = current_field_set.BuiltinFields [PROFILE_FORM].Value;
                        if (string.IsNullOrEmpty (profile_form_name)) {
                            context.LogUserErrorMessage ($"{PROFILE_FORM} is required to display lookup for {field_name}");
                            return ActionResult.Error;
                        }
                        lookup_result = client.ShowTrusteesLookup (profile_form_name, ref field_value);
                        break;
                    }

                    case DOCUMENT_IS_RELATED_TO:
                    case PARENT_DOCUMENT_NUMBER:
                    case REPLACE_DOCUMENT:
                        // Fields that hold document numbers browse with documents shown; the
                        // parent folder field below browses folders only. The location name is
                        // discarded and only field_value is updated.
                        lookup_result = client.ShowFolderLookup (true, out var _, ref field_value);
                        break;
                    case PARENT_FOLDER_NUMBER:
                        lookup_result = client.ShowFolderLookup (false, out var _, ref field_value);
                        break;

                    case PROFILE_FORM:
                        lookup_result = client.ShowProfileFormLookup (context, context.OwnerWindowHandle, ref field_value);
                        break;

                    // Any other name is treated as a profile form column, such as a custom field,
                    // and browses that column's values.
                    default: {
                        var profile_form_name = current_field_set.BuiltinFields [PROFILE_FORM].Value;
                        if (string.IsNullOrEmpty (profile_form_name)) {
                            context.LogUserErrorMessage ($"{PROFILE_FORM} is required to display lookup for {field_name}");
                            return ActionResult.Error;
                        }
                        lookup_result = client.ShowProfileFormColumnValueLookup (profile_form_name, field_name, ref field_value);
                        break;
                    }
                }
                switch (lookup_result) {
                    case EdocsResult.Success:   return ActionResult.Success;
                    case EdocsResult.Cancelled: return ActionResult.Cancelled;
                    default:                    return ActionResult.Error;
                }
            }
            catch (Exception ex) {
                context.Logger.LogWarning (ex, ex.ToString ());
                context.LogUserErrorMessage ("Browse Static Field Error = " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Existing document numbers and profile form columns may be referenced by the fields, and
        /// the new document's number is added to document_references on success.
        /// </summary>
        public ActionResult UploadDocument (IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            try {
                if (!_connector.GetOrCreateClient (context, connection_settings, out var client)) {
                    return ActionResult.Error;
                }

                context.Logger.LogInformation ("Gathering system and user defined field values.");
                var upload_options = new UploadDocumentOptions ();
                var parent_document_number = "";
                var document_number = "";
                var version_comments = "";
                var replace_document = false;
                List <string> related_documents = new List<string>();

                // Empty values are skipped entirely, so an empty field never overwrites an option
                // or produces a column value.
                foreach (var field in upload_field_set.Fields) {
                    if (!string.IsNullOrEmpty (field.Value)) {
                        switch (field.Name) {
                            case AUTHOR_ID:                     upload_options.AuthorId          = field.Value;                                                                                                                          break;
                            case DOCUMENT_NAME:                 upload_options.DocumentName      = field.Value;                                                                                                                          break;
                            case APPLICATION_ID:                 upload_options.ApplicationId      = field.Value;                                                                                                                          break;
                            case PROFILE_FORM:                  upload_options.ProfileForm       = field.Value;                                                                                                                          break;
                            case DOCUMENT_TRUSTEES:
                                if (field.Value.Equals (INHERIT_FROM_DEFAULTS, StringComparison.CurrentCultureIgnoreCase))
                                    upload_options.InheritDefaultTrustees = true;
                                else
                                    upload_options.DocumentTrustees.AddRange (field.Value.Split (new[] { "|||" }, StringSplitOptions.RemoveEmptyEntries));
                                break;
                            case PARENT_DOCUMENT_NUMBER:
                                // The parent and replace fields share one slot, and whichever
                                // non-empty one comes first in field order wins. If the parent
                                // field wins, replace_document stays false; if the replace field
                                // wins, a later parent field is ignored.
                                if (string.IsNullOrEmpty(parent_document_number))
                                {
                                    parent_document_number = field.Value;
                                    context.Logger.LogInformation("Setting Parent Document Number to {0}", parent_document_number);
                                }
                                break;
                            case REPLACE_DOCUMENT:
                                if (string.IsNullOrEmpty(parent_document_number))
                                {
                                    parent_document_number = field.Value;
                                    replace_document = true;
                                    context.Logger.LogInformation("Setting Replace Document to {0}", parent_document_number);
                                }
                                break;
                            case PARENT_FOLDER_NUMBER:          upload_options.ParentFolder      = field.Value;                                                                                                                          break;
                            case STORAGE:                       upload_options.StorageId         = field.Value;                                                                                                                          break;
                            case TYPE_ID:                       upload_options.TypeId            = field.Value;                                                                                                                          break;
                            case TYPIST_ID:                     upload_options.TypistId          = field.Value;                                                                                                                          break;
                            case VERSION_COMMENT:               version_comments = field.Value;                                                                                                                                          break;
                            // The related-document list is split the same way as trustees, and the
                            // relationships are added only after the upload succeeds.
                            case DOCUMENT_IS_RELATED_TO:        related_documents.AddRange(field.Value.Split(new [] {"|||"}, StringSplitOptions.RemoveEmptyEntries));                                                                   break;
                            default: {
                                // validate that they are not trying to add a document to a closed file part
                                if (string.Equals(field.Name, "PD_FILEPT_NO", StringComparison.CurrentCultureIgnoreCase)
                                    && !string.IsNullOrEmpty(field.Value))
                                {
                                    var file_part_number = field.Value;
                                    if(client.IsClosedFilePart(file_part_number))
                                    {
                                        context.Logger.LogWarning("Cannot add document to a closed file part.");
                                        context.LogUserErrorMessage("Cannot add document to a closed file part. FilePartNumber='" + file_part_number + "'");
                                        return ActionResult.Error;
                                    }
                                }
                                // The column name is upper-cased, so "pd_filept_no" becomes
                                // "PD_FILEPT_NO"; placeholders are replaced in the value only, not
                                // in the name.
                                upload_options.ColumnValues.Add (new ProfileColumnValue {
                                    Name  = field.Name.ToUpper (),
                                    Type  = field.SelectedType,
                                    Value = context.ReplacePlaceholders (field.Value)
                                    }); break;
                            }
                        }
                    }
                }
                // A parent number selects the version path, and it passes only the name,
                // application, author, type, typist and comment. The profile form, trustees,
                // folder, storage and column values are used only by the new-document path.
                if (!string.IsNullOrEmpty (parent_document_number)) {
                    if (!client.AddVersion (document_path, parent_document_number, upload_options.DocumentName, upload_options.ApplicationId, upload_options.AuthorId, upload_options.TypeId, upload_options.TypistId, version_comments, out document_number, replace_document)) {
                        return ActionResult.Error;
                    }
                }                
                else {
                    if (!client.UploadDocument (document_path, upload_options, out document_number)) {
                        return ActionResult.Error;
                    }
                }

                // Relationship failures are only logged and do not change the Success result.
                // Example: document "1234" and related "56" call AddDocumentRelationship(1234,
                // 56), while a related value of "abc" logs a parse warning.
                foreach(var related_doc in related_documents)
                {
                    if(!string.IsNullOrEmpty(related_doc))
                    {
                        if (int.TryParse(document_number, out var num) && int.TryParse(related_doc, out var related_num)) 
                        {
                            if(!client.AddDocumentRelationship(num, related_num))
                            {
                                context.Logger.LogWarning("Add document relationship failed");
                            }                        
                        }
                        else
                        {
                            context.Logger.LogWarning("Unable to parse related document number: " + related_doc);
                        }
                    }
                }

                // The single document number fills every value slot of the "DOCNUMBER" reference.
                document_references.Add ("DOCNUMBER", "Document Number", document_number, document_number, document_number);
                return ActionResult.Success;
            }
            catch (Exception ex) {
                context.Logger.LogWarning (ex, ex.ToString ());
                context.LogUserErrorMessage ("Upload Document Error = " + ex.Message);
                return ActionResult.Error;
            }
        }
    }
}
