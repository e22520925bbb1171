/*
 * Implements the upload action that stores a document through an eDocs client obtained from the
 * injected IClientConnector. GetBuiltinUploadFields declares the fixed index fields,
 * GetCustomUploadFields adds the columns of the chosen profile form, and BrowseStaticFieldValue
 * opens the client lookup that matches a field's name. UploadDocument walks the filled-in fields,
 * routing built-in names into an UploadDocumentOptions or local variables and all other names into
 * profile column values. It then either adds a version to a parent document or uploads a new one,
 * links related documents to the new id, and returns that id as a DOCNUMBER reference.
 */
using PriraTor.Connectors.AlraVia.eDocs;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    [ActionDescriptor("UploadDocument", "Upload Document",
        Description = "Upload a new document or revision.")]
    internal class UploadDocumentProvider : IUploadDocument
    {
        #region Constants
        private const string ACROBAT_FORMAT_NAME = "ACROBAT";
        private const string PROPERTY_VALUE_DEFAULT_PROFILE = "DEF_PROF";

        /// <summary>
        /// Built-in field names; these exact strings are the keys matched in the switch statements
        /// of BrowseStaticFieldValue and UploadDocument, so renaming one changes which branch a
        /// field reaches.
        /// </summary>
        private const string DOCUMENT_NAME = "DOCNAME";
        private const string APPLICATION_ID = "APP_ID";
        private const string AUTHOR_ID = "AUTHOR_ID";
        private const string DOCUMENT_TRUSTEES = "Document Trustees";
        private const string PARENT_DOCUMENT_NUMBER = "Parent Document Number";
        private const string REPLACE_DOCUMENT = "Replace Parent Document Number";
        private const string PARENT_FOLDER_NUMBER = "Parent Folder Number";
        private const string DOCUMENT_IS_RELATED_TO = "Document Is Related To";
        private const string PROFILE_FORM = "PROFILE_FORM";
        private const string STORAGE = "STORAGE";
        private const string TYPIST_ID = "TYPIST_ID";
        private const string TYPE_ID = "TYPE_ID";
        private const string VERSION_COMMENT = "VERSION_COMMENT";
        /// <summary>
        /// Special Document Trustees value, compared without case, that requests the default
        /// trustees instead of an explicit list.
        /// </summary>
        private const string INHERIT_FROM_DEFAULTS = "INHERIT_FROM_DEFAULTS";
        /// <summary>
        /// Profile column whose value is checked against closed file parts before upload; it
        /// arrives as a custom field and is matched without case, not as a built-in one.
        /// </summary>
        private const string FILE_PART_NUMBER_COLUMN_NAME = "PD_FILEPT_NO";

        /// <summary>
        /// A string set to one field type.
        /// </summary>
        private const string FIELD_TYPE_STRING = "String";

        private const string FIELD_TYPE_BOOLEAN = "Boolean";

        private const string FIELD_TYPE_CURRENCY = "Currency";

        private const string FIELD_TYPE_DATE = "Date";

        private const string FIELD_TYPE_DECIMAL = "Decimal";

        private const string FIELD_TYPE_INTEGER = "Integer";

        private const string FIELD_TYPE_TEXT = "Text";
        #endregion

        #region Fields
        private readonly IClientConnector _connector;
        /// <summary>
        /// Type list given to every built-in field, so those fields can only hold strings.
        /// </summary>
        private readonly string[] STRING_ONLY = new[] { FIELD_TYPE_STRING };
        /// <summary>
        /// Full type list offered for custom profile columns and set as the field set's available
        /// types.
        /// </summary>
        private readonly string[] UPLOAD_FIELD_TYPES =
            {
                FIELD_TYPE_STRING,
                FIELD_TYPE_BOOLEAN,
                FIELD_TYPE_CURRENCY,
                FIELD_TYPE_DATE,
                FIELD_TYPE_DECIMAL,
                FIELD_TYPE_INTEGER,
                FIELD_TYPE_TEXT
            };
        #endregion

        #region Constructors
        public UploadDocumentProvider(IClientConnector connector)
        {
            // A null connector is rejected so each action can use it unchecked.
            _connector = connector
                ?? throw new ArgumentNullException(nameof(connector));
        }
        #endregion

        #region Implementation of IActionProvider
        /// <inheritdoc />
        public bool SettingDefinitions(IContext context,
            ISettings setting_definitions)
        {
            // This action registers no settings of its own and always succeeds.
            return true;
        }
        #endregion

        #region Implementation of IUploadDocument
        public ActionResult GetBuiltinUploadFields(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set)
        {
            // Document name is marked ValueRequiredTypes.Required and excluded from batch mode.
            upload_field_set.AddField(DOCUMENT_NAME, "", isMandatory: false,
                availableTypes: STRING_ONLY, FIELD_TYPE_STRING, 0, 0,
                ValueRequiredTypes.Required, availableInBatch: false);
            // Application id is the only mandatory built-in field and defaults to
            // ACROBAT_FORMAT_NAME; GetCustomUploadFields reads it together with PROFILE_FORM to
            // fetch columns.
            upload_field_set.AddField(APPLICATION_ID, ACROBAT_FORMAT_NAME,
                isMandatory: true, STRING_ONLY, availableInBatch: true);
            upload_field_set.AddField(AUTHOR_ID, "", isMandatory: false,
                STRING_ONLY);
            upload_field_set.AddField(DOCUMENT_TRUSTEES, "", false, STRING_ONLY);
            upload_field_set.AddField(PARENT_DOCUMENT_NUMBER, "", false, STRING_ONLY);
            upload_field_set.AddField(REPLACE_DOCUMENT, "", false, STRING_ONLY);
            upload_field_set.AddField(PARENT_FOLDER_NUMBER, "", false, STRING_ONLY);
            // PROFILE_FORM defaults to DEF_PROF, and both BrowseStaticFieldValue and
            // GetCustomUploadFields read it when looking up trustees and columns.
            upload_field_set.AddField(PROFILE_FORM, PROPERTY_VALUE_DEFAULT_PROFILE,
                false, STRING_ONLY);
            upload_field_set.AddField(STORAGE, "", false, STRING_ONLY);
            upload_field_set.AddField(TYPIST_ID, "", false, STRING_ONLY);
            upload_field_set.AddField(TYPE_ID, "", false, STRING_ONLY);
            // Version comment is only used when a parent document is set, where it is passed to
            // AddVersion.
            upload_field_set.AddField(VERSION_COMMENT, "", false, STRING_ONLY,
                availableInBatch: false);
            upload_field_set.AddField(DOCUMENT_IS_RELATED_TO, "", false, STRING_ONLY);
            // With arbitrary names allowed, a field that matches no built-in constant reaches
            // UploadDocument's default branch and becomes a profile column value.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = UPLOAD_FIELD_TYPES;
            return ActionResult.Success;
        }

        /// <summary>
        /// Fetches the columns of the profile form and application currently chosen in the built-in
        /// fields and adds one custom field per column. Returns Error when no client is available,
        /// when the column query returns false, or after logging an exception.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields)
        {
            try
            {
                //
                // Create the client.
                // NB: Since this could be a different client configuration we must get
                //     or create a new eDocs client.
                //
                if(!_connector.GetOrCreateClient(context, connection_settings,
                    out var edocs_client))
                {
                    return ActionResult.Error;
                }

                var profile_form_name = current_field_set.BuiltinFields[PROFILE_FORM].Value;
                var application_id = current_field_set.BuiltinFields[APPLICATION_ID].Value;
                
                if(edocs_client
                    .GetProfileFormColumns(profile_form_name, application_id, out var fields))
                {
                    foreach (var field in fields)
                    {
                        string field_type;

                        // Date and Integer columns get matching default types; StringType and any
                        // other column type default to String. Each column still offers every type
                        // in UPLOAD_FIELD_TYPES.
                        switch (field.ColumnType)
                        {
                            case FieldTypes.DateType:
                                field_type = FIELD_TYPE_DATE;
                                break;

                            case FieldTypes.IntegerType:
                                field_type = FIELD_TYPE_INTEGER;
                                break;

                            default:
                                field_type = FIELD_TYPE_STRING;
                                break;
                        }

                        custom_fields.AddField(field.ColumnName, "", false,
                            UPLOAD_FIELD_TYPES, field_type);
                    }

                    return ActionResult.Success;
                }
            }
            catch (Exception err)
            {
                context.LogException(LogLevel.Error, err);
                context.LogUserErrorMessage($"Get Custom Fields Error = {err.Message}");
            }

            // Reached when GetProfileFormColumns returns false or an exception was caught.
            return ActionResult.Error;
        }

        /// <summary>
        /// Browses for a static field value.
        /// </summary>
        /// <param name="field_name">
        /// The static field's name to browse values for.
        /// </param>
        /// <param name="field_value">
        /// A reference to the static field's current value.
        /// </param>
        public ActionResult BrowseStaticFieldValue(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet current_field_set,
            string field_name,
            ref string field_value)
        {
            try
            {
                //
                // Create the client.
                //
                if(!_connector.GetOrCreateClient(context, connection_settings,
                    out var edocs_client))
                {
                    return ActionResult.Error;
                }

                // Every case below assigns result or returns, so this starting value only
                // satisfies definite assignment.
                var result = EdocsResult.Cancelled;

                switch (field_name)
                {
                    // The trustee lookup depends on the profile form, so an empty PROFILE_FORM
                    // stops with a user error instead of opening it.
                    case DOCUMENT_TRUSTEES:
                        var profile_form_name = current_field_set.BuiltinFields[PROFILE_FORM].Value;

                        if (string.IsNullOrEmpty(profile_form_name))
                        {
                            context.LogUserErrorMessage($"PROFILE_FORM is required to display lookup for {field_name}");
                            return ActionResult.Error;
                        }

                        result = edocs_client.ShowTrusteesLookup(profile_form_name,
                            ref field_value);
                        break;

                    case DOCUMENT_IS_RELATED_TO:
                    case PARENT_DOCUMENT_NUMBER:
                    case REPLACE_DOCUMENT:
                        // Document-number fields open the folder lookup with show_documents true;
                        // the location name output is discarded and only the id in field_value is
                        // kept.
                        result = edocs_client.ShowFolderLookup(true, out _, ref field_value);
                        break;

                    case PARENT_FOLDER_NUMBER:
                        // Parent folder uses the same lookup with show_documents false.
                        result = edocs_client.ShowFolderLookup(false, out _, ref field_value);
                        break;
                        
                    case PROFILE_FORM:
                        result = edocs_client.ShowProfileFormLookup(context,
                            context.OwnerWindow, ref field_value);
                        break;

                    // Any other name is treated as a profile column: column_id holds the
                    // PROFILE_FORM value, and the lookup lists values of field_name within that
                    // form.
                    default:
                        var column_id = current_field_set.BuiltinFields[PROFILE_FORM].Value;
                        
                        if (string.IsNullOrEmpty(column_id))
                        {
                            context.LogUserErrorMessage($"PROFILE_FORM is required to display lookup for {field_name}");
                            return ActionResult.Error;
                        }

                        result = edocs_client.ShowProfileFormColumnValueLookup(column_id,
                            field_name, ref field_value);
                        break;
                }

                // Client results map one-to-one onto action results, and any value not listed is
                // reported as Error.
                switch (result)
                {
                    case EdocsResult.Success:
                        return ActionResult.Success;

                    case EdocsResult.Cancelled:
                        return ActionResult.Cancel;

                    case EdocsResult.Error:
                    default:
                        return ActionResult.Error;
                }
            }
            catch (Exception err)
            {
                context.LogException(LogLevel.Error, err);
                context.LogUserErrorMessage($"Browse Static Field Error = {err.Message}");
            }

            return ActionResult.Error;
        }

        /// <summary>
        /// Collects the field values, then adds a version when a parent or replace document number
        /// was given, and otherwise uploads a new document with the gathered options.
        /// Related-document links are added afterwards and only log warnings on failure, so they
        /// never change the result. Returns Error without uploading when no client exists, a closed
        /// file part is named, or the client call fails.
        /// </summary>
        public ActionResult UploadDocument(IContext context,
            ISettings connection_settings,
            ISettings upload_settings,
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            IDocumentInfo document_info)
        {
            try
            {
                /*
                 * Create the client.
                 * NB: Since this could be a different client configuration we must get
                 *     or create a new eDocs client.
                 */
                if(!_connector.GetOrCreateClient(context, connection_settings,
                    out var edocs_client))
                {
                    return ActionResult.Error;
                }

                //
                // Gather document index fields and export settings.
                //
                context.LogDebugMessage(LogLevel.Information,
                    "Gathering system and user defined field values.");
                var upload_options = new UploadDocumentOptions();
                // These are the values used when a field is absent or empty: no parent means a new
                // upload, and is_replace_document stays false unless the replace field wins.
                var parent_document = "";
                var new_document_id = "";
                var version_comments = "";
                var is_replace_document = false;
                var related_to_documents = new List<string>();

                foreach (var field in upload_field_set.Fields)
                {
                    // Empty fields are skipped entirely, so an empty built-in field leaves the
                    // UploadDocumentOptions default and an empty custom column is never sent.
                    if (string.IsNullOrEmpty(field.Value))
                        continue;

                    var field_name = field.Name;

                    switch (field_name)
                    {
                        case AUTHOR_ID:
                            upload_options.AuthorId = field.Value;
                            break;

                        case DOCUMENT_NAME:
                            upload_options.DocumentName = field.Value;
                            break;

                        case APPLICATION_ID:
                            upload_options.ApplicationId = field.Value;
                            break;

                        case PROFILE_FORM:
                            upload_options.ProfileForm = field.Value;
                            break;

                        case DOCUMENT_TRUSTEES:
                            // INHERIT_FROM_DEFAULTS, in any case, sets the inherit flag. Otherwise
                            // the value is a |||-separated list, so GROUP1|||GROUP2 adds two
                            // trustees, and empty pieces are dropped.
                            if (field.Value.Equals(INHERIT_FROM_DEFAULTS, StringComparison.CurrentCultureIgnoreCase))
                            {
                                upload_options.InheritDefaultTrustees = true;
                            }
                            else
                            {
                                upload_options.DocumentTrustees.AddRange(field.Value.Split(new[] { "|||" },
                                StringSplitOptions.RemoveEmptyEntries));
                            }

                            break;

                        case PARENT_DOCUMENT_NUMBER:
                            // Parent and replace numbers share parent_document, and whichever
                            // non-empty one comes first in field order wins; continue skips the
                            // later one. With Parent Document Number 12 before Replace Parent
                            // Document Number 34, a plain version is added to 12 and
                            // is_replace_document stays false.
                            if (!string.IsNullOrEmpty(parent_document))
                                continue;

                            parent_document = field.Value;
                            context.LogDebugMessage(LogLevel.Information,
                                "Setting Parent Document Number to {0}",
                                parent_document);
                            break;

                        case REPLACE_DOCUMENT:
                            if (!string.IsNullOrEmpty(parent_document))
                                continue;

                            parent_document = field.Value;
                            // Passed to AddVersion as replace_document.
                            is_replace_document = true;
                            context.LogDebugMessage(LogLevel.Information,
                                "Setting Replace Document to {0}",
                                parent_document);
                            break;

                        case PARENT_FOLDER_NUMBER:
                            upload_options.ParentFolder = field.Value;
                            break;

                        case STORAGE:
                            upload_options.StorageId = field.Value;
                            break;

                        case TYPE_ID:
                            upload_options.TypeId = field.Value;
                            break;

                        case TYPIST_ID:
                            upload_options.TypistId = field.Value;
                            break;

                        case VERSION_COMMENT:
                            version_comments = field.Value;
                            break;

                        case DOCUMENT_IS_RELATED_TO:
                            // Related numbers use the same ||| separator; they are only stored
                            // here and are linked after the upload, once the new id is known.
                            related_to_documents.AddRange(field.Value.Split(new[] { "|||" },
                            StringSplitOptions.RemoveEmptyEntries));
                            break;

                        default:
                            // Any name not matched above is a profile column. A PD_FILEPT_NO
                            // column, matched without case, is first checked with
                            // IsClosedFilePart, and a closed file part aborts the whole upload
                            // before anything is stored.
                            if (string.Equals(field.Name,
                                    FILE_PART_NUMBER_COLUMN_NAME,
                                    StringComparison.CurrentCultureIgnoreCase) && !string.IsNullOrEmpty(field.Value))
                            {
                                var file_part_number = field.Value;

                                if (edocs_client.IsClosedFilePart(file_part_number))
                                {
                                    context.LogDebugMessage(LogLevel.Warning, "Cannot add document to a closed file part.");
                                    context.LogUserErrorMessage($"Cannot add document to a closed file part. FilePartNumber='{file_part_number}'");
                                    return ActionResult.Error;
                                }
                            }

                            // Column names are upper-cased and values pass through
                            // ReplacePlaceholders before being stored; the field's selected type
                            // travels with the value.
                            upload_options.ColumnValues.Add(new ProfileColumnValue
                            {
                                Name = field.Name.ToUpper(),
                                Type = field.SelectedType,
                                Value = context.ReplacePlaceholders(field.Value)
                            });

                            break;
                    }
                }

                /*  Upload the document
                */

                if (!string.IsNullOrEmpty(parent_document))
                {
                    // On the version path only name, application, author, type, typist and version
                    // comments are passed from the gathered values, so profile form, trustees,
                    // folder, storage and custom columns do not reach AddVersion.
                    if (!edocs_client.AddVersion(document_path,
                            parent_document,
                            upload_options.DocumentName, upload_options.ApplicationId,
                            upload_options.AuthorId,
                            upload_options.TypeId, upload_options.TypistId,
                            version_comments,
                            out new_document_id, is_replace_document))
                    {
                        return ActionResult.Error;
                    }
                }
                else if (!edocs_client.UploadDocument(document_path,
                             upload_options, out new_document_id))
                {
                    return ActionResult.Error;
                }

                foreach(var related_to_document in related_to_documents)
                {
                    if (!string.IsNullOrEmpty(related_to_document))
                    {
                        // Both the new id and the related number must parse as int. If the new id
                        // does not, every related entry logs the parse warning, even a valid one.
                        // Example: new id 501 and related 205 link 501 to 205.
                        if (int.TryParse(new_document_id, out var new_document_number) &&
                            int.TryParse(related_to_document, out var related_to_document_number))
                        {
                            if(!edocs_client.AddDocumentRelationship(new_document_number, related_to_document_number))
                            {
                                context.LogDebugMessage(LogLevel.Warning, "Add document relationship failed");
                            }
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Warning, "Unable to parse related document number: " + related_to_document);
                        }
                    }
                }

                // The new id is used for all three value arguments of the DOCNUMBER reference.
                document_references.Add("DOCNUMBER", "Document Number", new_document_id,
                    new_document_id, new_document_id, DocumentReferenceTypes.DocumentNumber);
                
                return ActionResult.Success;
            }
            catch (Exception err)
            {
                // Exceptions are logged for debugging and shown to the user, and the method falls
                // through to Error.
                context.LogException(LogLevel.Error, err);
                context.LogUserErrorMessage($"Upload Document Error = {err.Message}");
            }

            return ActionResult.Error;
        }

        #endregion
    }
}
