namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Common
{
    /// <summary>
    /// A mailbox folder as a folder setting keeps it: its id, and its path of display names for the user to read.
    /// </summary>
    internal record MailFolderIdentity
    {
        public string Id { get; init; }

        public string Path { get; init; }
    }
}
