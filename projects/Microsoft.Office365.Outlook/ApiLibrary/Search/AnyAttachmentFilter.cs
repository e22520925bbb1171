/*
 * Accepts every attachment, whatever its name or content, without reading any of its properties.
 */
using Microsoft.Graph;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search
{
    /// <summary>
    /// Every attachment matches.
    /// </summary>
    internal class AnyAttachmentFilter : IAttachmentFilter
    {
        public bool IsMatch(Attachment attachment) => true;
    }
}
