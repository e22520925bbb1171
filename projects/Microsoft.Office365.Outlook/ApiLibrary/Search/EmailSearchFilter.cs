namespace PriraTor.Connectors.Microsoft.Office365.Outlook.ApiLibrary.Search
{
    /// <summary>
    /// Which emails a mailbox search gives, by their attachments.
    /// </summary>
    public enum EmailSearchFilter
    {
        All,
        WithAttachmentsOnly,
        WithoutAttachmentsOnly
    }
}
