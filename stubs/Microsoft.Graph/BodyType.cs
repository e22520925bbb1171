// Stands in for Microsoft.Graph.BodyType of the Microsoft Graph .NET SDK v4: text or HTML.
namespace Microsoft.Graph
{
    public enum BodyType
    {
        Text,
        Html
    }
}
