// Stands in for Microsoft.Graph.Attachment of the Microsoft Graph .NET SDK v4: a message's attachment, without its content.
namespace Microsoft.Graph
{
    public class Attachment
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public int? Size { get; set; }

        public bool? IsInline { get; set; }
    }
}
