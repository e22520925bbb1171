using PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// Where emails are downloaded from and how each is saved: its attachments or an .eml, with index files, then
    /// moved to MoveToFolderId (none: deleted).
    /// </summary>
    internal record EmailDownloadOptions
    {
        public string MailboxId { get; init; }

        public string SourceFolderId { get; init; }

        public string MoveToFolderId { get; init; }

        public MessageFilterOptions MessageFilterOptions { get; init; }

        /// <summary>
        /// The attachments that are downloaded (the job's import types, or all).
        /// </summary>
        public IAttachmentFilter AttachmentFilter { get; init; }

        public string DocumentBaseName { get; init; }

        public bool CreateEmailIndexFile { get; init; }

        public bool ConvertHtmlBodyToXml { get; init; }

        public string[] HtmlTagsToRemove { get; init; }

        public bool GenerateEmlFile { get; init; }

        /// <summary>
        /// The folder below the target folder the files go in ("\" separated; empty: the target folder).
        /// </summary>
        public string FilesystemSubfolder { get; init; }

        public bool MarkAsReadAfterMove { get; init; }
    }
}
