using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search;
using PriraTor.Connectors.Microsoft.Office365.Outlook.Types;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Extensions;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// Reads the email download options from an import action's settings (the job and routing imports share them).
    /// </summary>
    internal static class EmailDownloadOptionsManager
    {
        /// <summary>
        /// The "Email search filter" setting's options and the search each stands for.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, EmailSearchFilter> SearchResultFilterMap = new Dictionary<string, EmailSearchFilter>
        {
            ["None"] = EmailSearchFilter.All,
            ["Emails with attachments"] = EmailSearchFilter.WithAttachmentsOnly,
            ["Emails without attachments"] = EmailSearchFilter.WithoutAttachmentsOnly
        };

        /// <summary>
        /// The options of the settings; the folders' placeholders are replaced, no source folder is the Inbox, and only
        /// attachments of the import types (files_to_import, "*.pdf") are downloaded unless all are asked for.
        /// </summary>
        public static EmailDownloadOptions From(IContext context, ISettings settings, IEnumerable<string> files_to_import)
        {
            var serialiser = new MailFolderIdentitySettingSerialiser();
            var source_folder = settings["SourceMailboxFolder"].Value;
            var move_to_folder = settings["MoveToMailboxFolder"].Value;
            var import_types_only = DownloadAttachmentTypesConverter.FromName(settings["DownloadAttachmentsFilter"].Value) == DownloadAttachmentTypes.ImportTypesOnly;

            return new EmailDownloadOptions
            {
                MailboxId = settings["Mailbox"].Value,
                SourceFolderId = string.IsNullOrEmpty(source_folder) ? "inbox" : serialiser.Deserialise(context.ReplacePlaceholders(source_folder)).Id,
                MoveToFolderId = string.IsNullOrEmpty(move_to_folder) ? null : serialiser.Deserialise(context.ReplacePlaceholders(move_to_folder)).Id,
                MessageFilterOptions = new MessageFilterOptions
                {
                    FilterExpression = SearchParsing.ParseSearchExpression(settings["FilterExpression"].Value),
                    SearchResultFilter = SearchResultFilterMap[settings["SearchResultFilter"].Value],
                    NewestFirst = settings["DownloadNewestEmailsFirst"].Checked,
                    DownloadCountLimit = settings["DownloadCountLimit"].ValueAsInt32(0)
                },
                AttachmentFilter = import_types_only && files_to_import != null ? new AttachmentNamePatternFilter(files_to_import) : new AnyAttachmentFilter(),
                DocumentBaseName = settings["EmailDocumentBaseName"].Value,
                CreateEmailIndexFile = settings["CreateEmailIndexFile"].Checked,
                ConvertHtmlBodyToXml = settings["ConvertHtmlBodyToXml"].Checked,
                HtmlTagsToRemove = (settings["HtmlTagsToRemove"].Value ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray(),
                GenerateEmlFile = settings["CreateEmlFileFromEmail"].Checked,
                FilesystemSubfolder = settings["FilesystemSubfolder"].Value,
                MarkAsReadAfterMove = settings["MarkAsReadAfterMove"].Checked
            };
        }
    }
}
