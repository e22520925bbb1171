/*
 * Attaches a local file as a new rendition of an existing record in the content manager service.
 * The record, the rendition type and a description come from built-in upload fields, and the
 * rendition type can be picked from a fixed list in a browse form. The upload finds the target
 * record and builds a record request that carries only its Uri. It then builds a rendition request
 * from the fields, uploads the file to get a server path, and posts the record with that rendition
 * as its only child. Service errors are logged, shown to the user and returned as Failed.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions.Uploads;
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.QuabeVex.ContentManager.Models;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using IXVEVO.GARROLOR.ServiceModel;
using Microsoft.Extensions.Logging;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Actions
{
    internal class NewRecordRenditionUploadProvider : IAsyncUploadDocument
    {
        /// <summary>
        /// Built-in field name; the methods below compare against the same text written as
        /// literals, so both must change together.
        /// </summary>
        private const string RECORD = "Record";

        private const string RENDITION_TYPE = "Rendition Type";

        private const string DESCRIPTION = "Description";

        private const string OCR_RENDITION_TYPE = "OCR";

        private const string ORIGINAL_RENDITION_TYPE = "Original";

        private const string REDACTED_RENDITION_TYPE = "Redacted";

        private readonly Connector _connector;

        /// <summary>
        /// Choices offered by the browse form; each entry must match a case in
        /// MakeRecordRenditionCreateRequest, or picking it ends the upload as unsupported.
        /// </summary>
        private readonly string[] RENDITION_TYPES = new string[]
        {
            OCR_RENDITION_TYPE,
            ORIGINAL_RENDITION_TYPE,
            REDACTED_RENDITION_TYPE
        };

        public NewRecordRenditionUploadProvider(Connector connector)
        {
            // A null connector fails here, at construction, rather than later when the upload
            // creates its service client.
            _connector = (connector ?? throw new ArgumentNullException("connector"));
        }

        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            ActionResult actionResult;
            // Only the rendition type field has a browse list; for any other field, Success is
            // returned and field_value keeps its value.
            if (field_name == "Rendition Type")
            {
                IFormTools service = context.GetService<IFormTools>();
                IEnumerable<string> renditionTypes = RENDITION_TYPES;
                nint? ownerWindowHandle = context.OwnerWindowHandle;
                // The current field_value is passed in as the starting selection and is replaced
                // by the user's choice; the form's result is returned as is.
                actionResult = service.ShowChooseFromListForm("Rendition Types", "Selct rendition type", renditionTypes, field_value, out field_value, null, ownerWindowHandle);
            }
            else
            {
                actionResult = ActionResult.Success;
            }
            return actionResult;
        }

        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Rendition Type defaults to "OCR", one of the three values the rendition request
            // builder accepts.
            upload_field_set.AddField("Record", "", true, UploadFieldTypes.RECORD_IDENTIFIER_TYPES, "Record Number", 0, 0, ValueRequiredTypes.Sometimes, false);
            upload_field_set.AddField("Rendition Type", "OCR", false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.Sometimes, true);
            upload_field_set.AddField("Description", "", false, UploadFieldTypes.STRING_FIELD_TYPES, "String", 0, 0, ValueRequiredTypes.Sometimes, false);
            upload_field_set.AllowArbitraryFieldNameEntry = false;
            // Field types on offer are the custom field types followed by the record identifier
            // types; the select is an identity projection.
            upload_field_set.AvailableFieldTypes = (from t in UploadFieldTypes.CUSTOM_FIELD_TYPES.Concat(UploadFieldTypes.RECORD_IDENTIFIER_TYPES)
                                                    select t).ToList();
            return ActionResult.Success;
        }

        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            // Custom upload fields are not offered for this upload.
            return Task.FromResult(ActionResult.NotSupported);
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Adds no setting definitions and reports success.
            return true;
        }

        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
        {
            try
            {
                // The client is disposed when this block exits, including on each early return.
                using (TrimClientHelper client = _connector.CreateServiceClient(context, connection_settings))
                {
                    ITargetField _record_field = upload_field_set.BuiltinFields["Record"];
                    Record record_to_update = UploadHelper.GetTargetRecord(context.Logger, client, _record_field);
                    // The update request holds only the record Uri, so the post adds the rendition
                    // without resending other record properties.
                    Record update_request = MakeRecordUpdateRequest(context.Logger, record_to_update);
                    RecordRendition rendition_create_request;
                    // The rendition request is built before the file is opened, so an unsupported
                    // rendition type fails before any bytes are uploaded.
                    if (!MakeRecordRenditionCreateRequest(context, client, record_to_update, upload_field_set, out rendition_create_request))
                    {
                        return ActionResult.Failed;
                    }
                    context.Logger.LogInformation("Opening file stream '" + document_path + "'", Array.Empty<object>());
                    // FileShare.Read lets other readers keep the file open while it is uploaded
                    // but blocks writers.
                    using (FileStream stream = new FileStream(document_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        string upload_filename = Path.GetFileName(document_path);
                        string extension = Path.GetExtension(document_path);
                        // The MIME type is looked up from the extension alone, for example ".pdf"
                        // from "scan.pdf".
                        string mime_type = Shared.Core.IO.Windows.MimeTypeMapper.Instance.QueryMimeType(extension);
                        UploadFileResponse upload_response = await client.UploadFile(stream, upload_filename, mime_type, default(CancellationToken)).ConfigureAwait(false);
                        context.Logger.LogInformation("File uploaded to '" + upload_response.FilePath + "'", Array.Empty<object>());
                        // The server path from the upload is how the rendition request refers to
                        // the file's content.
                        rendition_create_request.FromFileName = upload_response.FilePath;
                        // Any existing ChildRenditions value is replaced with a list holding just
                        // the new rendition.
                        update_request.ChildRenditions = new List<RecordRendition>
                        {
                            rendition_create_request
                        };
                        context.Logger.LogInformation("Creating rendition", Array.Empty<object>());
                        RecordsResponse records_response = await client.PostRecordAsync(update_request, default(CancellationToken)).ConfigureAwait(false);
                        // The post counts as successful when the error list is null or empty.
                        if (records_response.UpdateErrorResults == null || !records_response.UpdateErrorResults.Any())
                        {
                            context.Logger.LogInformation("Create rendition was successful", Array.Empty<object>());
                            return ActionResult.Success;
                        }
                        context.Logger.LogWarning("Create new rendition failed", Array.Empty<object>());
                        context.LogUserErrorMessage("Create new rendition failed", Array.Empty<object>());
                        // Each error goes to both the log and the user as "[code] message".
                        records_response.UpdateErrorResults.ForEach(delegate (UpdateErrorResponse error)
                        {
                            context.Logger.LogWarning(string.Concat("[", error.ErrorCode, "] ", error.Message), Array.Empty<object>());
                            context.LogUserErrorMessage(string.Concat("[", error.ErrorCode, "] ", error.Message), Array.Empty<object>());
                        });
                        return ActionResult.Failed;
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // The full exception text goes to the log, while the user sees only the message.
                context.Logger.LogWarning(ex, ex.ToString(), Array.Empty<object>());
                context.LogUserErrorMessage("Create record rendition failed, Error=" + ex.Message, Array.Empty<object>());
                return ActionResult.Failed;
            }
        }

        private static Record MakeRecordUpdateRequest(ILogger logger, Record target_record)
        {
            // The target record's Uri is logged before the request is built.
            logger.LogInformation(string.Format("Record to update URI={0}", target_record.Uri), Array.Empty<object>());
            return new Record
            {
                Uri = target_record.Uri
            };
        }

        /// <summary>
        /// Walks the built-in fields and skips ignored ones, as well as any field other than
        /// Description and Rendition Type. It returns false as soon as a rendition type is not
        /// recognised, which can leave the request partly filled. If the Rendition Type field is
        /// ignored, TypeOfRendition is left unset.
        /// </summary>
        private static bool MakeRecordRenditionCreateRequest(IContext context, TrimClientHelper client, Record target_record, IFieldSet upload_field_set, out RecordRendition request)
        {
            request = new RecordRendition();
            foreach (ITargetField field in upload_field_set.BuiltinFields)
            {
                if (!field.IsIgnored)
                {
                    string name = field.Name;
                    if (!(name == "Rendition Type"))
                    {
                        if (!(name == "Description"))
                        {
                            continue;
                        }
                        context.Logger.LogInformation("Setting 'Description' = '" + field.Value + "'", Array.Empty<object>());
                        request.Description = field.Value;
                        continue;
                    }
                    RenditionType typeOfRendition;
                    // Matching is exact and case-sensitive, so "ocr" or "OCR " falls to the
                    // default case and is rejected.
                    switch (field.Value)
                    {
                        case "OCR":
                            typeOfRendition = RenditionType.OCR;
                            break;
                        case "Original":
                            typeOfRendition = RenditionType.Original;
                            break;
                        case "Redacted":
                            typeOfRendition = RenditionType.Redacted;
                            break;
                        default:
                            context.Logger.LogWarning("Rendition type '" + field.Value + "' is not supported", Array.Empty<object>());
                            context.LogUserErrorMessage("Rendition type '" + field.Value + "' is not supported.", Array.Empty<object>());
                            return false;
                    }
                    context.Logger.LogInformation(string.Format("Setting 'TypeOfRendition' = '{0}'", typeOfRendition), Array.Empty<object>());
                    request.TypeOfRendition = new TrimProperty<RenditionType>
                    {
                        Value = typeOfRendition
                    };
                }
            }
            context.Logger.LogInformation("Parsing rendition custom fields", Array.Empty<object>());
            // Custom fields are parsed against the target record's RecordType, so they must fit
            // that record type's fields.
            request.Fields = UploadHelper.ParseCustomFields(context.Logger, client, target_record.RecordType, upload_field_set.CustomFields);
            return true;
        }
    }
}
