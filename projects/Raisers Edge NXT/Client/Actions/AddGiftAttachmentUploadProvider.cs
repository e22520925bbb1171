/*
 * Attaches an uploaded document, or a link, to a gift record. GetBuiltinUploadFields declares the
 * string fields a user can map, and BrowseStaticFieldValue lets the user pick the attachment type
 * from a list. UploadDocumentAsync reads the mapped values and works out the gift id, either
 * directly or by looking it up from a constituent id plus an origin source id. It then calls
 * PostPhysicalAttachment or PostLinkAttachmentAsync according to the type, and records the new
 * attachment id and the gift id as document references.
 */
using PriraTor.Connectors.RaisersEdgeNxt.Library;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using System;
using System.Collections.Generic;
using System.IO;
using FileInfo = System.IO.FileInfo;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
	class AddGiftAttachmentUploadProvider : IAsyncUploadDocument
	{
        /// <summary>
        /// These names are shown as the upload field names and are also the keys matched in the
        /// switch in UploadDocumentAsync, so changing one changes both.
        /// </summary>
        const string GIFT_RECORD_ID = "Gift Record Id";
        const string CONSTITUENT_RECORD_ID = "Constituent Record Id";
        const string ORIGIN_SOURCE_ID = "Origin Source Id";
        const string NAME = "Name";
        const string TAGS = "Tags";
        const string TYPE = "Type";
        const string URL = "Link URL";        

        const string STRING_FIELD_TYPE = "String";

        /// <summary>
        /// LINK and PHYSICAL are the choices offered when browsing the Type field, and the values
        /// UploadDocumentAsync compares Type against to pick the posting path.
        /// </summary>
        static class AttachmentTypes
        {
            public const string LINK = "Link";
            public const string PHYSICAL = "Physical";

            public static readonly string[] ALL = new string[] { LINK, PHYSICAL };
        }

        /// <summary>
        /// Collects the per-attachment values from the mapped fields; any field left empty keeps
        /// its property null.
        /// </summary>
        private class AttachmentOptions
        {
            public string Name { get; set; }
            public IList<string> Tags { get; set; }
            public string Type { get; set; }
            public string LinkUrl { get; set; }
        }

        /// <summary>
        /// Every built-in field is declared with this single type, and it is also the only type
        /// offered for fields.
        /// </summary>
        private static string[] STRING_ONLY_FIELD_TYPES = new string[] { STRING_FIELD_TYPE };

        private readonly Connector _connector;

        public AddGiftAttachmentUploadProvider(Connector connector)
        {
            _connector = connector;
        }

		/// <summary>
		/// No upload settings are defined; returning true reports success.
		/// </summary>
		public bool SettingDefinitions(IContext context, ISettings upload_settings)
		{
			return true;
		}

		public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
		{
            // Gift Record Id is declared with ValueRequiredTypes.Once, unlike the other id fields,
            // which use Never, because UploadDocumentAsync can also find the gift from the
            // constituent and origin source ids.
            upload_field_set.AddField(GIFT_RECORD_ID, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Once, false);
            upload_field_set.AddField(CONSTITUENT_RECORD_ID, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Never, false);
            upload_field_set.AddField(ORIGIN_SOURCE_ID, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Never, false);
            
            upload_field_set.AddField(NAME, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Never, false);
            upload_field_set.AddField(TAGS, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Never, true);
            // Type defaults to "Physical", so a file upload is assumed unless the user maps Link.
            upload_field_set.AddField(TYPE, AttachmentTypes.PHYSICAL, false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Default, true);
            upload_field_set.AddField(URL, "", false, STRING_ONLY_FIELD_TYPES, STRING_FIELD_TYPE, 0, 0, ValueRequiredTypes.Never, false);

            // With only String allowed and arbitrary names disabled, only the seven fields
            // declared above can be mapped.
            upload_field_set.AvailableFieldTypes = STRING_ONLY_FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = false;

            return ActionResult.Success;
		}

		/// <summary>
		/// Custom upload fields are not offered by this provider.
		/// </summary>
		public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
		{
			return Task.FromResult(ActionResult.NotSupported);
		}

		public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
		{
            // Starting at Cancel means that browsing any field other than Type, or closing the
            // picker without choosing, returns Cancel and leaves field_value unchanged.
            ActionResult result = ActionResult.Cancel;

            try
            {
                ApiClientFactory factory = new ApiClientFactory(context, _connector, connection_settings);
                               
                if (field_name == TYPE)
                {
                    // Shows the two attachment types in a choose-from-list form, passing the
                    // current value; field_value is overwritten only on Success.
                    if (context.GetService<IFormTools>().ShowChooseFromListForm("Attachment Types", "", AttachmentTypes.ALL, field_value, out string selected_value, owner_handle: context.OwnerWindowHandle) == ActionResult.Success)
                    {
                        field_value = selected_value;
                        result = ActionResult.Success;
                    }
                }
                
            }
            catch (Exception exception)
            {
                // Failures are logged in full and shown to the user as a short message, and the
                // method returns Error instead of throwing.
                context.Logger.LogWarning(exception, exception.ToString());
                context.LogUserErrorMessage($"Browse failed - {exception.Message}");
                result = ActionResult.Error;
            }

            return result;
		}

        /// <summary>
        /// Returns Success once the attachment is created and both references are added. Any
        /// exception, including the validation failures thrown below, is logged and turned into
        /// Error.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token)
        {
            try
            {
                // The gift client is disposed when the upload finishes or fails.
                using (var gift_client = _connector.CreateClientApi<GiftClient>(context, connection_settings))
                {
                    string gift_record_id = null;
                    string constituent_record_id = null;
                    string origin_source_id = null;

                    var attachment_options = new AttachmentOptions();

                    foreach (var field in upload_field_set.BuiltinFields)
                    {
                        // Empty values are skipped, so an unmapped Type leaves
                        // attachment_options.Type null, and the type check below then fails with
                        // "Attachment type '' is invalid".
                        if (!string.IsNullOrEmpty(field.Value))
                        {
                            context.Logger.LogInformation($"Setting '{field.Name}' = '{field.Value}'");

                            switch (field.Name)
                            {
                                case GIFT_RECORD_ID:
                                    gift_record_id = field.Value;
                                    break;
                                case CONSTITUENT_RECORD_ID:
                                    constituent_record_id = field.Value;
                                    break;
                                case ORIGIN_SOURCE_ID:
                                    origin_source_id = field.Value;
                                    break;
                                case NAME:
                                    attachment_options.Name = field.Value;
                                    break;
                                case TYPE:
                                    attachment_options.Type = field.Value;
                                    break;
                                case TAGS:
                                    // Tags are split on the exact separator " || " with empty
                                    // entries kept. For example, "a || b" gives ["a","b"], "a||b"
                                    // stays one tag, and "a ||  || b" gives ["a","","b"].
                                    attachment_options.Tags = field.Value.Split(new string[] { " || " }, StringSplitOptions.None);
                                    break;
                                case URL:
                                    attachment_options.LinkUrl = field.Value;
                                    break;
                            }
                        }
                    }

                    // An explicit gift id takes precedence. The lookup by origin source id runs
                    // only when no gift id was given and an origin source id was, and it needs the
                    // constituent id as well.
                    if (string.IsNullOrEmpty(gift_record_id) && !string.IsNullOrEmpty(origin_source_id))
                    {
                        if (string.IsNullOrEmpty(constituent_record_id))
                        {
                            throw new Exception("A valid Constituent Record ID is required to locate gift using Origin Source ID");
                        }

                        gift_record_id = await FindGiftRecordIdByConstituentAndOriginSourceId(context.Logger, gift_client, constituent_record_id, origin_source_id).ConfigureAwait(false);                        
                    }

                    // This check catches the case where neither a gift id nor an origin source id
                    // was supplied.
                    if (string.IsNullOrEmpty(gift_record_id))
                    {
                        throw new Exception("A valid Gift Record ID is required to upload an attachment");
                    }

                    string response_id = null;

                    // The comparison ignores case under the current culture, so "physical" or
                    // "LINK" are accepted too.
                    if (string.Equals(attachment_options.Type, AttachmentTypes.PHYSICAL, StringComparison.CurrentCultureIgnoreCase))
                    {
                        response_id = await PostPhysicalAttachment(context, gift_client, document_path, gift_record_id, attachment_options).ConfigureAwait(false);
                    }
                    else if (string.Equals(attachment_options.Type, AttachmentTypes.LINK, StringComparison.CurrentCultureIgnoreCase))
                    {
                        response_id = await PostLinkAttachmentAsync(context, gift_client, gift_record_id, attachment_options).ConfigureAwait(false);
                    }
                    else
                    {
                        throw new Exception($"Attachment type '{attachment_options.Type}' is invalid");
                    }

                    // The new attachment id is stored as a secondary reference, with the same
                    // value used for all three value arguments.
                    document_references.Add(
                        "AttachmentRecordId",
                        "Attachment Record Id",
                        response_id,
                        response_id,
                        response_id,
                        DocumentReferenceTypes.Secondary
                    );

                    // The gift id is stored as the primary reference, under the same display name
                    // as the upload field.
                    document_references.Add(
                        "GiftRecordId",
                        GIFT_RECORD_ID,
                        gift_record_id,
                        gift_record_id,
                        gift_record_id,
                        DocumentReferenceTypes.Primary
                    );

                    return ActionResult.Success;
                }
            }
            catch (Exception exception)
            {
                // Error messages from the helper methods already carry a prefix such as "Add link
                // attachment to gift failed", so the user sees which step failed.
                context.Logger.LogWarning(exception, exception.ToString());
                context.LogUserErrorMessage(exception.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Returns the id of the gift the finder returns; a null result is turned into an exception
        /// that names both ids.
        /// </summary>
        private async Task<string> FindGiftRecordIdByConstituentAndOriginSourceId(ILogger logger, GiftClient gift_client, string constituent_record_id, string origin_source_id)
        {
            var finder = new FindGiftByConstituentAndOriginSourceId(logger, gift_client);
            
            Gift gift = await finder.ExecuteAsync(constituent_record_id, origin_source_id).ConfigureAwait(false);

            if (gift == null)
            {
                throw new Exception($"Could not find gift record for constituent id {constituent_record_id} with origin source id '{origin_source_id}'");
            }

            return gift.Id;
        }
        /// <summary>
        /// Creates a link-type attachment on the gift whose Url is the mapped Link URL, with no
        /// file involved, and returns the new attachment id from the response.
        /// </summary>
        private async Task<string> PostLinkAttachmentAsync(IContext context, GiftClient gift_client, string record_id, AttachmentOptions options)
        {
            try
            {
                var attachment = new SkyApi.Shared.Models.Attachment()
                {
                    ParentId = record_id,
                    Type = AttachmentTypes.LINK,
                    Name = options.Name,
                    Tags = options.Tags,
                    Url = options.LinkUrl,
                };

                context.Logger.LogInformation($"Uploading link attachment to gift record {record_id}");

                var post_response = await gift_client.GiftattachmentCreateAsync(attachment).ConfigureAwait(false);

                context.Logger.LogInformation($"Attachment link upload successful: Id={post_response.Id}");

                return post_response.Id;
            }
            catch (Exception exception)
            {
                // Wraps any failure with a step-specific message and keeps the original exception
                // as the inner exception.
                throw new Exception($"Add link attachment to gift failed. Error={exception.Message}", exception);
            }
        }

        /// <summary>
        /// Uses three calls in a fixed order: creating a document entry yields a FileId and an
        /// upload request, the file bytes are then sent with that request, and finally an
        /// attachment that points at the FileId is created. The attachment cannot be created before
        /// the first call, because it needs the FileId.
        /// </summary>
        private async Task<string> PostPhysicalAttachment(IContext context, GiftClient gift_client, string document_path, string record_id, AttachmentOptions options)
        {
            try
            {
                var new_document_info = new NewDocumentInfo()
                {
                    FileName = Path.GetFileName(document_path),
                    UploadThumbnail = false
                };

                context.Logger.LogInformation($"Posting document entry: FileName = '{new_document_info.FileName}'");

                var file_definition = await gift_client.DocumentCreateAsync(new_document_info).ConfigureAwait(false);

                // The file is opened read-only, and the stream is disposed before the attachment
                // record is created.
                using (var stream = new FileStream(document_path, FileMode.Open, FileAccess.Read))
                {
                    var extension = Path.GetExtension(document_path);
                    // The content type sent with the upload is looked up from the file extension,
                    // for example ".pdf".
                    var mime_content_type = MimeTypeMapper.Instance.QueryMimeType(extension);

                    await gift_client.UploadFileAsync(file_definition.FileUploadRequest, stream, mime_content_type).ConfigureAwait(false);
                }

                var attachment = new SkyApi.Shared.Models.Attachment()
                {
                    ParentId = record_id,
                    Type = AttachmentTypes.PHYSICAL,
                    FileId = file_definition.FileId,
                    FileName = new_document_info.FileName,
                    FileSize = new FileInfo(document_path).Length,
                    Name = options.Name,
                    Tags = options.Tags,
                };

                context.Logger.LogInformation($"Uploading physical attachment to gift record {record_id}, FileId = {file_definition.FileId}");

                var post_response = await gift_client.GiftattachmentCreateAsync(attachment).ConfigureAwait(false);

                context.Logger.LogInformation($"Attachment physical upload successful: Id={post_response.Id}");

                return post_response.Id;
            }
            catch (Exception exception)
            {
                // Wraps any failure from the three calls with a step-specific message and keeps
                // the original exception as the inner exception.
                throw new Exception($"Add phyical attachment to gift record failed. Error={exception.Message}", exception);
            }
        }
    }
}
