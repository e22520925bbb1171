namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Models
{
    /// <summary>A tab of the folder browse window: the id of the folder it lists and its title.</summary>
    public class FolderBrowseTabInfo
    {
        public FolderBrowseTabInfo(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }
    }
}
