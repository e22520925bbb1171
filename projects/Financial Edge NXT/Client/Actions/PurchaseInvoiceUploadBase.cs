/*
 * Base for purchase invoice uploads that adds attachment handling. It declares the built-in
 * attachment fields Name, Type, Link URL and Media Type, and offers pick lists for Type and Media
 * Type. Media types are fetched from the server once and then read from the client session cache
 * under "MediaTypes". PostAttachmentAsync maps the attachment field values onto an Attachment for
 * a given invoice record, adds the file stream for physical attachments, and creates it through
 * CreateInvoiceAttachmentAsync.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.FinancialEdgeNxt.Shared.Actions;

using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using FileInfo = System.IO.FileInfo;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
    internal abstract class PurchaseInvoiceUploadBase : PurchaseInvoiceUploadSharedBase
    {
        protected readonly Connector _connector;

        public PurchaseInvoiceUploadBase(Connector connector)
        {
            _connector = connector;
        }

        #region IStaticFieldProvider Members

        /// <summary>
        /// Adds no upload settings and reports success; derived classes can override it to add
        /// their own.
        /// </summary>
        public virtual bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            return true;
        }

        #endregion

        #region Common Upload Actions

        public ActionResult BrowseAttachmentStaticFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
        {
            // Only "Type" and "Media Type" have pick lists. Any other field name, or a dismissed
            // list, returns Cancel and leaves field_value unchanged. The current value is passed
            // in as the preselection.
            switch (field_name)
            {
                case "Type":
                    if (context.FormTools.ShowChooseFromListForm(
                        "Attachment Types",
                        "",
                        new string[] { LINK_ATTACHMENT_TYPE, PHYSICAL_ATTACHMENT_TYPE },
                        field_value,
                        out var result_type,
                        null,
                        context.OwnerWindow) == ActionResult.Success)
                    {
                        field_value = result_type;
                        return ActionResult.Success;
                    }
                    else
                    {
                        break;
                    }

                case "Media Type":
                    // Blocks on the async lookup and shows only the Value strings, sorted
                    // alphabetically, so the chosen string becomes the field's media type text.
                    var media_types = GetAttachmentMediaTypesCachedAsync(context, connection_settings).GetAwaiter().GetResult().OrderBy(i => i.Value).Select(i => i.Value).ToList();

                    if (context.FormTools.ShowChooseFromListForm(
                        "Media Types",
                        "",
                        media_types,
                        field_value,
                        out var result_value,
                        null,
                        context.OwnerWindow) == ActionResult.Success)
                    {
                        field_value = result_value;
                        return ActionResult.Success;
                    }
                    else
                    {
                        break;
                    }
            }

            return ActionResult.Cancel;
        }

        public void GetAttachmentBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // The last argument is true only for Type and Media Type, the two fields that
            // BrowseAttachmentStaticFields offers lists for.
            upload_field_set.AddField("Name", "", false, STRING_FIELD_TYPES, IntegrationDataTypes.STRING, 0, 0, ValueRequiredTypes.None, false);
            upload_field_set.AddField("Type", "", false, STRING_FIELD_TYPES, IntegrationDataTypes.STRING, 0, 0, ValueRequiredTypes.None, true);
            upload_field_set.AddField("Link URL", "", false, STRING_FIELD_TYPES, IntegrationDataTypes.STRING, 0, 0, ValueRequiredTypes.None, false);
            upload_field_set.AddField("Media Type", "", false, STRING_FIELD_TYPES, IntegrationDataTypes.STRING, 0, 0, ValueRequiredTypes.None, true);
        }

        private async Task<IEnumerable<MediaType>> GetAttachmentMediaTypesCachedAsync(IContext context, ISettings connection_settings)
        {
            const string cache_name = "MediaTypes";

            context.LogDebugMessage(LogLevel.DebugLow, "Getting attachment media types");

            using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
            {
                // A cache hit skips the server; otherwise the fetched list is stored with
                // CacheLifetime set to TimeSpan.Zero and returned.
                if (client.Session.Cache.Contains(cache_name))
                {
                    context.LogDebugMessage(LogLevel.DebugHigh, "Fetching from cache");
                    return client.Session.Cache.GetItems<MediaType>(cache_name);
                }
                context.LogDebugMessage(LogLevel.DebugHigh, "Fetching results from server");
                // ConfigureAwait(false) lets the continuation run without the caller's
                // synchronization context, which matters because BrowseAttachmentStaticFields
                // blocks on this task with GetResult and could otherwise deadlock on a UI thread.
                var media_types = (await client.MediaTypeListAsync().ConfigureAwait(false)).Results;
                client.Session.Cache.Add(cache_name, new MemoryCache<MediaType>
                {
                    CacheLifetime = TimeSpan.Zero,
                    Items = media_types
                });
                return media_types;
            }
        }

        protected async Task PostAttachmentAsync(ILogger context, AccountsPayableApi client, IFieldSet attachment_fields, FileInfo document, string mime_type, int record_id)
        {
            context.LogDebugMessage(LogLevel.DebugLow, $"Processing '{attachment_fields.Name}'");
            var attachment = new SkyApi.Models.AccountsPayable.Attachment();
            attachment.ParentId = record_id;
            // Type is resolved before the loop because the Link URL case depends on it, so the
            // order of the fields does not matter. Field names other than the three below are
            // ignored.
            attachment.Type = AttachmentTypeFromName(attachment_fields.Fields["Type"].Value);
            context.LogDebugMessage(LogLevel.DebugLow, $"Attachment Type = {attachment.Type}");

            foreach (var field in attachment_fields.Fields)
            {
                context.LogDebugMessage(LogLevel.DebugLow, $"{field.Name} = '{field.Value}'");

                switch (field.Name)
                {
                    case "Name":
                        attachment.Name = field.Value;
                        break;

                    case "Media Type":
                        attachment.MediaType = field.Value;
                        break;

                    case "Link URL":
                        // The URL is kept only for link attachments, so a Link URL given for a
                        // physical attachment is dropped.
                        if (attachment.Type == SkyApi.Models.AccountsPayable.AttachmentType.Link)
                            attachment.Url = field.Value;
                        break;
                }
            }

            Stream file_stream = null;

            if (attachment.Type == SkyApi.Models.AccountsPayable.AttachmentType.Physical)
            {
                attachment.File = new SkyApi.Shared.FileInfo();
                attachment.File.FileName = document.Name;
                attachment.File.ContentType = mime_type;
                // A document of 2,147,483,648 bytes or more makes Convert.ToInt32 throw
                // OverflowException before anything is uploaded.
                attachment.File.ContentLength = Convert.ToInt32(document.Length);

                file_stream = document.OpenRead();
                attachment.File.InputStream = file_stream;
            }

            // A using block accepts null, so for link attachments nothing is disposed. For
            // physical ones the stream is closed once the upload finishes or throws.
            using (file_stream)
            {
                context.LogDebugMessage(LogLevel.DebugLow, $"Uploading attachment to invoice record number {record_id}");

                var result = await client.CreateInvoiceAttachmentAsync(attachment).ConfigureAwait(false);
                context.LogDebugMessage(LogLevel.DebugLow, $"Attachment upload successful: Id={result.RecordId}");
            }
        }

        #endregion
    }
}
