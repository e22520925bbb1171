using PriraTor.Integrations.UI.BrowseWindow;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.UI
{
    /// <summary>
    /// The kinds of item the mailbox browse window shows: the mailbox (its root folder) and its folders.
    /// </summary>
    internal static class BrowseTypes
    {
        public static readonly BrowseObjectDefinition MAILBOX = new BrowseObjectDefinition("Mailbox");
        public static readonly BrowseObjectDefinition FOLDER = new BrowseObjectDefinition("Folder");
    }
}
