// Stands in for Microsoft.Graph.MailFolder of the Microsoft Graph .NET SDK v4: a folder of a mailbox.
namespace Microsoft.Graph
{
    public class MailFolder
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }

        public string ParentFolderId { get; set; }

        public int? TotalItemCount { get; set; }
    }
}
