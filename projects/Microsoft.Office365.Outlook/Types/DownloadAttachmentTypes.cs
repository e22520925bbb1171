/*
 * Attachment download choices. ImportTypesOnly is 0 and is the setting's default.
 */
namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Types;

internal enum DownloadAttachmentTypes
{
    ImportTypesOnly,
    All
}
