/*
 * Provides an upload action that stores a file in a DocuWare file cabinet, either as a new
 * document with index values or as a new version of an existing document. The custom-field lookup
 * reads the cabinet name from the built-in "File Cabinet" field, so the built-in fields must be
 * defined and filled before the cabinet's own fields can be listed. At upload time every field is
 * matched by name: the two built-in names steer where the file goes, and any other non-empty field
 * is parsed by its selected type into an index value. Each call creates and disposes its own
 * RestClient, and failures come back as ActionResult status codes instead of escaping.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.DocuWare.Library;
using PriraTor.Connectors.DocuWare.Library.Exceptions;
using PriraTor.Connectors.DocuWare.Library.Models;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.DocuWare.Service.Actions
{
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload document to cabinet.")]
    class UploadDocumentProvider : IUpload
    {
        #region Private Constants

        /// <summary>
        /// Built-in field names, matched exactly against field names at upload time, so a custom
        /// field with one of these names is treated as the built-in field.
        /// </summary>
        const string FILE_CABINET = "File Cabinet";

        const string PARENT_DOCUMENT = "Parent Document";

        /// <summary>
        /// Type names offered to the user and compared against each field's SelectedType during
        /// upload.
        /// </summary>
        private const string FIELD_TYPE_DATE = "Date";
        private const string FIELD_TYPE_KEYWORD = "Keywords";
        private const string FIELD_TYPE_NUMBER = "Number";
        private const string FIELD_TYPE_STRING = "String";
        private const string FIELD_TYPE_TEXT = "Text";

        #endregion

        #region Private Fields

        /// <summary>
        /// Shared connector that builds a fresh RestClient from the connection settings on every
        /// call.
        /// </summary>
        private readonly Connector _connector;
        private readonly string[] STRING_FIELD_TYPES = { FIELD_TYPE_STRING };
        /// <summary>
        /// Type choices offered for every built-in and custom field; Keywords is not among them,
        /// though the upload still recognises it.
        /// </summary>
        private readonly string[] CUSTOM_FIELD_TYPES = { FIELD_TYPE_DATE, FIELD_TYPE_NUMBER, FIELD_TYPE_TEXT };
                
        #endregion

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Accepts any upload settings, because this action declares no settings of its own.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return true;
        }

        /// <summary>
        /// Has no await, so it completes synchronously; it only describes fields and never contacts
        /// the server.
        /// </summary>
        public async Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // File Cabinet is added with the flag true and Parent Document with false, and both
            // default to the Text type.
            upload_field_set.AddField(FILE_CABINET, "", true, CUSTOM_FIELD_TYPES, FIELD_TYPE_TEXT);
            upload_field_set.AddField(PARENT_DOCUMENT, "", false, CUSTOM_FIELD_TYPES, FIELD_TYPE_TEXT);
            return new ActionResult();
        }


        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            try
            {
                // create the new client (create a new instance for each call)
                using (RestClient client = _connector.CreateClient(context, connection_settings))
                {                    
                    // Reads the cabinet the user already entered; the lookup below needs it, so
                    // built-in fields must be filled first.
                    string filecabinet = current_field_set.BuiltinFields[FILE_CABINET].Value;

                    context.LogDebugMessage(LogLevel.Debug, "Retrieving custom fields for FileCabinet: " + filecabinet);

                    FileCabinetField[] fields;

                    // When the lookup returns false, no fields are added but the call still
                    // returns a success result.
                    if (client.GetFileCabinetFields(filecabinet, out fields))
                    {
                        foreach (FileCabinetField field in fields)
                        {
                            // Cabinet types outside the three mapped cases leave the selected type
                            // as an empty string.
                            string field_type = string.Empty;

                            // Maps DocuWare column types onto the upload type names, for example
                            // Int32 becomes "Number", so the value is parsed as a decimal at
                            // upload.
                            switch (field.FieldType)
                            {
                                case CabinetFieldTypes.DateTime:
                                    field_type = FIELD_TYPE_DATE;
                                    break;

                                case CabinetFieldTypes.Int32:
                                    field_type = FIELD_TYPE_NUMBER;
                                    break;

                                case CabinetFieldTypes.String:
                                    field_type = FIELD_TYPE_TEXT;
                                    break;
                            }

                            // Skips names already present, so repeated calls or duplicate columns
                            // add each database name only once.
                            if (!custom_fields.Fields.Contains(field.DatabaseName))
                            {
                                context.LogDebugMessage(LogLevel.Debug, $"Adding custom field: DatabaseName='{field.DatabaseName}' FileType={field.FieldType}");

                                // The field is keyed by its database name, which is the name sent
                                // back as FieldName when the document is stored.
                                custom_fields.AddField(field.DatabaseName, "", false, CUSTOM_FIELD_TYPES, field_type);
                            }
                        }
                    }

                    return new ActionResult();
                }
            }
            catch (UnauthorisedException e)
            {
                context.LogException(LogLevel.Error, e);
                return new ActionResult(StatusCodes.IncorrectCredentials, e.Message);
            }
            catch (ForbiddenException e)
            {
                context.LogException(LogLevel.Error, e);
                return new ActionResult(StatusCodes.InvalidLicense, e.Message);
            }
            catch (Exception e)
            {
                context.LogException(LogLevel.Error, e);
                return new ActionResult(StatusCodes.Error, $"{nameof(GetCustomUploadFieldsAsync)} Ex: {e.Message}");
            }
        }

        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            // Every path below assigns this before it is returned.
            ActionResult result = null;

            try
            {
                // create the new client (create a new instance for each call)
                using (RestClient client = _connector.CreateClient(context, connection_settings))
                {
                    // Stays empty if no File Cabinet field is present, and is passed to the client
                    // as it is.
                    string filecabinet = "";                    
                    // -1 means no parent document, which selects a plain store instead of a new
                    // version.
                    long parentdocument = -1;

                    List<CabinetFieldValue> custom_fields = new List<CabinetFieldValue>();

                    // If two fields share a name, the later one overwrites File Cabinet or Parent
                    // Document, while custom fields are each appended.
                    foreach (ITargetField field in upload_field_set.Fields)
                    {
                        switch (field.Name)
                        {
                            // file cabinet field
                            case FILE_CABINET:
                                filecabinet = field.Value;
                                break;

                            // parent document field
                            case PARENT_DOCUMENT:
                                // Falls back to -1 as the default; any result of 0 or more selects
                                // the version branch below.
                                parentdocument = StringConverter.ForceConvertToInteger(field.Value, -1);
                                break;

                            // custom field. ignore any that don't contain data
                            default:
                                if (!string.IsNullOrEmpty(field.Value))
                                {
                                    // Stays null for Keywords or any unrecognised type, and the
                                    // field is still added with that null value.
                                    object value = null;
                                    string field_value = field.Value;
                                    string exception = "";

                                    context.LogDebugMessage(LogLevel.Debug, $"Processing field - Name:'{field.Name}' Value:'{field.Value}', Type:'{field.SelectedType}'");

                                    switch (field.SelectedType)
                                    {
                                        case FIELD_TYPE_KEYWORD:

                                            // not currently available
                                            context.LogDebugMessage(LogLevel.Warning, $"Keyword fields are currently not supported.");
                                            break;

                                        case FIELD_TYPE_DATE:

                                            try
                                            {
                                                // Parsed with the current culture; a value that does
                                                // not parse ends the whole upload through the
                                                // general catch.
                                                value = DateTime.Parse(field_value);
                                            }
                                            catch
                                            {
                                                exception += $"Field '{field.Name}' value of '{field_value}' is invalid.";
                                                // The hint quotes the current culture's short date
                                                // pattern, which matches the culture DateTime.Parse
                                                // used.
                                                exception += $"\nThe date/time value should be in the format '{CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern}'";   
                                                // Thrown from inside the loop, so fields after this
                                                // one are not processed and nothing is uploaded.
                                                throw new Exception(exception);
                                            }

                                            break;

                                        case FIELD_TYPE_NUMBER:

                                            try
                                            {
                                                // Group separators of the current culture are
                                                // accepted, so a grouped value such as "1,250.5"
                                                // becomes 1250.5 in a culture that groups with
                                                // commas, while "2,5" becomes 2.5 in a culture whose
                                                // decimal separator is a comma.
                                                value = decimal.Parse(field_value, NumberStyles.Number, CultureInfo.CurrentCulture);
                                            }
                                            catch
                                            {
                                                exception += $"Field '{field.Name}' value of '{field_value}' can't be converted to a number.";
                                                // Like a bad date, this ends the upload and becomes
                                                // an Error result with this message.
                                                throw new Exception(exception);
                                            }

                                            break;

                                        case FIELD_TYPE_TEXT:
                                            value = field_value;
                                            break;
                                    }

                                    // FieldName is the name the user entered, which for listed
                                    // cabinet fields is the database name added earlier.
                                    custom_fields.Add(new CabinetFieldValue() { FieldName = field.Name, FieldValue = value});
                                }
                                break;
                        }
                    }

                    // A parent id of 0 or more uploads a version; the collected custom fields are
                    // only sent in the store branch, not with a new version.
                    if (parentdocument > -1)
                    {
                        context.LogDebugMessage(LogLevel.Debug, "Uploading version to DocuWare server");

                        long new_document_id = 0;

                        // The version is uploaded against the parent id within the chosen cabinet,
                        // and the client reports the new id through the out argument.
                        if (client.UploadNewVersion(document_path, filecabinet, parentdocument, out new_document_id))
                        {
                            context.LogDebugMessage(LogLevel.Debug, "Upload version successful");

                            context.LogDebugMessage(LogLevel.Information, $"Adding document reference: DocumentId={new_document_id}");

                            string document_id = new_document_id.ToString();

                            // The same id string fills the value, display and reference positions
                            // of the single "DOCID" reference.
                            document_references.Add("DOCID", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.Document);

                            result = new ActionResult();
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Warning, "Upload version failed");

                            // A false return from the client is reported as an Error result, not
                            // as an exception.
                            result = new ActionResult(StatusCodes.Error, "Upload version failed");
                        }
                    }
                    else
                    {
                        context.LogDebugMessage(LogLevel.Debug, "Uploading document to DocuWare server");

                        long new_document_id = 0;

                        // Sends the file together with every parsed custom field value as the new
                        // document's index data.
                        if (client.StoreDocument(document_path, filecabinet, custom_fields.ToArray(), out new_document_id))
                        {
                            context.LogDebugMessage(LogLevel.Debug, "Upload document successful");

                            context.LogDebugMessage(LogLevel.Information, $"Adding document reference: DocumentId={new_document_id}");

                            string document_id = new_document_id.ToString();

                            document_references.Add("DOCID", "Document ID", document_id, document_id, document_id, DocumentReferenceTypes.Document);

                            result = new ActionResult();
                        }
                        else
                        {
                            context.LogDebugMessage(LogLevel.Warning, "Upload document failed");

                            // Same failure handling as the version branch, with a message naming
                            // the store.
                            result = new ActionResult(StatusCodes.Error, "Upload document failed");
                        }
                    }

                    return result;
                }
            }
            catch (UnauthorisedException e)
            {
                context.LogException(LogLevel.Error, e);
                return new ActionResult(StatusCodes.IncorrectCredentials, e.Message);
            }
            catch (ForbiddenException e)
            {
                context.LogException(LogLevel.Error, e);
                return new ActionResult(StatusCodes.InvalidLicense, e.Message);
            }
            catch (Exception e)
            {
                // Parse errors and other failures are logged at Warning here, while the field
                // lookup logs them at Error.
                context.LogException(LogLevel.Warning, e);
                // The exception message follows a fixed prefix, so the date-format hint reaches
                // the caller.
                return new ActionResult(StatusCodes.Error, "Upload document failed: " + e.Message);
            }
        }
    }
}
