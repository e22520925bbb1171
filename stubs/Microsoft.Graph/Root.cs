// Stands in for Microsoft.Graph.Root of the Microsoft Graph .NET SDK v4: the facet that marks a drive's root folder.
namespace Microsoft.Graph
{
    public class Root
    {
    }
}
