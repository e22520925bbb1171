// Stands in for Microsoft.Graph.DriveItem of the Microsoft Graph .NET SDK v4: a file or folder in a drive (the drive's
// root carries Root).
namespace Microsoft.Graph
{
    public class DriveItem
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public Folder Folder { get; set; }

        public Root Root { get; set; }

        public ItemReference ParentReference { get; set; }
    }
}
