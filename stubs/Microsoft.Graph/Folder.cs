// Stands in for Microsoft.Graph.Folder of the Microsoft Graph .NET SDK v4: the facet that makes a drive item a folder.
namespace Microsoft.Graph
{
    public class Folder
    {
    }
}
