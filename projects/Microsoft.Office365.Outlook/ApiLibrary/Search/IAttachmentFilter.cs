using Microsoft.Graph;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search
{
    /// <summary>
    /// Decides whether an email's attachment counts.
    /// </summary>
    internal interface IAttachmentFilter
    {
        bool IsMatch(Attachment attachment);
    }
}
