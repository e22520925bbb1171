/*
 * Attaches an uploaded document as a new rendition of an existing record.
 * GetBuiltinUploadFieldsAsync declares the record, rendition-type and description fields.
 * UploadDocumentAsync resolves the target record and builds the rendition from those fields
 * through MakeRecordRenditionCreateRequest. It then uploads the file and posts a record update
 * that carries the rendition as a child. The rendition is built before the file is opened, so an
 * unsupported rendition type fails before anything is uploaded, while the settings and
 * custom-field hooks do nothing and report success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions.Uploads;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Shared.Core.IO.Windows;

using IXVEVO.GARROLOR.ServiceModel;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions
{
    internal class NewRecordRenditionUploadProvider : IUpload
    {
        const string RECORD = "Record";
        const string RENDITION_TYPE = "Rendition Type";
        const string DESCRIPTION = "Description";
        const string OCR_RENDITION_TYPE = "OCR";
        const string ORIGINAL_RENDITION_TYPE = "Original";
        const string REDACTED_RENDITION_TYPE = "Redacted";
        private readonly string[] RENDITION_TYPES = new string[]
        {
            OCR_RENDITION_TYPE,
            ORIGINAL_RENDITION_TYPE,
            REDACTED_RENDITION_TYPE
        };

        /// <summary>
        /// Each upload creates its own service client from this connector; the constructor rejects
        /// null, so it is always set.
        /// </summary>
        private readonly Connector _connector;

        public NewRecordRenditionUploadProvider(Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        public Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            // The Record field resolves the record that receives the rendition, and it is the only
            // built-in field created with true as its third argument.
            upload_field_set.AddField(RECORD, "", true, UploadFieldTypes.RECORD_IDENTIFIER_TYPES, "Record Number", 0, 0, ValueRequiredTypes.Exists);
            // The rendition type field starts out as "OCR", so an upload that leaves it unchanged
            // produces an OCR rendition.
            upload_field_set.AddField(RENDITION_TYPE, OCR_RENDITION_TYPE, false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.Exists);
            upload_field_set.AddField(DESCRIPTION, "", false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.Exists);

            // With arbitrary names turned off, the only built-in fields are the three declared
            // above, plus custom fields typed from the combined list below.
            upload_field_set.AllowArbitraryFieldNameEntry = false;
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.CUSTOM_FIELD_TYPES.Concat(UploadFieldTypes.RECORD_IDENTIFIER_TYPES).ToList();

            return Task.FromResult(new ActionResult(StatusCodes.Good));
        }

        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            return Task.FromResult(new ActionResult(StatusCodes.Good));
        }

        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            try
            {
                // The client is disposed at the end of this block, after both the file upload and
                // the record post have finished.
                using (TrimClientHelper client = _connector.CreateServiceClient(context, connection_settings))
                {
                    ITargetField recordField = upload_field_set.BuiltinFields[RECORD];
                    // The target record's URI and type are used below, the URI for the update and
                    // the type when parsing custom fields.
                    Record targetRecord = UploadHelper.GetTargetRecord(context.Logger, client, recordField);

                    context.Logger.LogInformation($"Record to update URI={targetRecord.Uri}");

                    // The update carries only the URI plus the child renditions added later, not
                    // the other properties of the fetched record.
                    Record update_request = new Record
                    {
                        Uri = targetRecord.Uri
                    };

                    (bool success, RecordRendition record_rendition) = await MakeRecordRenditionCreateRequest(context, client, targetRecord, upload_field_set, cancellation_token).ConfigureAwait(false);
                    // A false result means the rendition type value was not recognised; returning
                    // here means the document file is never opened or uploaded.
                    if (!success)
                    {
                        return new ActionResult(StatusCodes.Failed);
                    }

                    context.Logger.LogInformation("Opening file stream '" + document_path + "'");
                    // Opening with FileShare.Read lets other readers keep the file open, and the
                    // stream stays open until the post below completes.
                    using (Stream document_path_stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        string file_name = Path.GetFileName(document_path);
                        string extension = Path.GetExtension(document_path);
                        // The MIME type comes from the extension alone, so for "scan.pdf" the
                        // lookup key is ".pdf".
                        string mime_type = MimeTypeMapper.Instance.QueryMimeType(extension);

                        UploadFileResponse file_response = await client.UploadFile(document_path_stream, file_name, mime_type, cancellation_token).ConfigureAwait(false);
                        context.Logger.LogInformation("File uploaded to '" + file_response.FilePath + "'");

                        // The path returned by the upload becomes the rendition's source file,
                        // which ties the new rendition to the uploaded content.
                        record_rendition.FromFileName = file_response.FilePath;
                        update_request.ChildRenditions = new List<RecordRendition>
                        {
                            record_rendition
                        };

                        context.Logger.LogInformation("Creating rendition");
                        RecordsResponse records_response = await client.PostRecordAsync(update_request, cancellation_token).ConfigureAwait(false);

                        // A null error list and an empty one both count as success.
                        if (records_response.UpdateErrorResults == null || !records_response.UpdateErrorResults.Any())
                        {
                            context.Logger.LogInformation("Create rendition was successful");
                            return new ActionResult(StatusCodes.Good);
                        }
                        else
                        {
                            context.Logger.LogWarning("Create new rendition failed");
                            records_response.UpdateErrorResults.ForEach(e =>
                            {
                                context.Logger.LogWarning($"[{e.ErrorCode}] {e.Message}");
                            });

                            // Each error becomes one "[code] message" entry, and the summary line
                            // is placed first, so two errors give a result with three messages.
                            List<string> update_msgs = records_response.UpdateErrorResults.Select(e =>
                            {
                                return $"[{e.ErrorCode}] {e.Message}";
                            }).ToList();
                            update_msgs.Insert(0, "Create new rendition failed");
                            return new ActionResult(StatusCodes.Failed, update_msgs);
                        }
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is turned into a failed result here; any other exception
                // propagates to the caller.
                context.Logger.LogWarning(ex, ex.ToString());
                return new ActionResult(StatusCodes.Failed, "Create record rendition failed, Error=" + ex.Message);
            }
        }

        /// <summary>
        /// Fills a rendition from the non-ignored built-in fields, then adds parsed custom fields.
        /// It returns false together with the partly filled request as soon as the rendition type
        /// is unsupported, and in that case the custom fields are skipped.
        /// </summary>
        private static async Task<(bool success, RecordRendition rendition)> MakeRecordRenditionCreateRequest(IContext context, TrimClientHelper client, Record target_record, IFieldSet upload_field_set, CancellationToken cancellation_token)
        {
            RecordRendition request = new RecordRendition();

            foreach (ITargetField field in upload_field_set.BuiltinFields)
            {
                if (field.IsIgnored)
                    continue;

                switch (field.Name)
                {
                    case RENDITION_TYPE:
                        RenditionType rend_type;
                        // The match is exact and case-sensitive, so "ocr" or "OCR " falls through
                        // to the unsupported branch.
                        switch (field.Value)
                        {
                            case OCR_RENDITION_TYPE:
                                rend_type = RenditionType.OCRVersion;
                                break;

                            case ORIGINAL_RENDITION_TYPE:
                                rend_type = RenditionType.OriginalSuppliedFormat;
                                break;

                            case REDACTED_RENDITION_TYPE:
                                rend_type = RenditionType.RedactedVersion;
                                break;

                            default:
                                context.Logger.LogWarning("Rendition type '" + field.Value + "' is not supported");
                                return (false, request);
                        }

                        context.Logger.LogInformation(string.Format("Setting 'TypeOfRendition' = '{0}'", rend_type));
                        request.TypeOfRendition = new TrimProperty<RenditionType>() { Value = rend_type };
                        break;

                    case DESCRIPTION:
                        context.Logger.LogInformation("Setting 'Description' = '" + field.Value + "'");
                        request.Description = field.Value;
                        break;

                    default:
                        // The Record field also lands here, because UploadDocumentAsync already
                        // used it to find the target record.
                        break;

                }
            }

            context.Logger.LogInformation("Parsing rendition custom fields");
            // Custom fields are parsed against the target record's type rather than anything on
            // the rendition itself.
            request.Fields = await UploadHelper.ParseCustomFieldsAsync(context.Logger, client, target_record.RecordType, upload_field_set.CustomFields, cancellation_token).ConfigureAwait(false);
            return (true, request);
        }
    }
}
