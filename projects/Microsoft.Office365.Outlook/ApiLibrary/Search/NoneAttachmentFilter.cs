/*
 * Implements the attachment filter so that no attachment passes, whatever it holds.
 */
using Microsoft.Graph;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search
{
    /// <summary>
    /// No attachment matches.
    /// </summary>
    internal class NoneAttachmentFilter : IAttachmentFilter
    {
        public bool IsMatch(Attachment attachment) => false;
    }
}
