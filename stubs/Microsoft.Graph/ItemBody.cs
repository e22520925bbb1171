// Stands in for Microsoft.Graph.ItemBody of the Microsoft Graph .NET SDK v4: a message body and its kind.
namespace Microsoft.Graph
{
    public class ItemBody
    {
        public BodyType? ContentType { get; set; }

        public string Content { get; set; }
    }
}
