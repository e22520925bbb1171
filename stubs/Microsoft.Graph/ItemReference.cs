// Stands in for Microsoft.Graph.ItemReference of the Microsoft Graph .NET SDK v4: the drive and item an item sits in.
namespace Microsoft.Graph
{
    public class ItemReference
    {
        public string Id { get; set; }

        public string DriveId { get; set; }
    }
}
