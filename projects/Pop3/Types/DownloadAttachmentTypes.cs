/*
 * Choices for which email attachments the import action downloads.
 */
namespace Pop3Connector.Types
{
    internal enum DownloadAttachmentTypes
    {
        ImportTypesOnly = 0,
        All
    }
}
