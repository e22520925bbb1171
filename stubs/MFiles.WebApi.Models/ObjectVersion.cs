// Stands in for the M-Files Web Service structure ObjectVersion.
namespace MFiles.WebApi.Models
{
    /// <summary>An object version with its title, files and check-out state as the requesting user sees it.</summary>
    public class ObjectVersion
    {
        public ObjVer ObjVer { get; set; }
        public string Title { get; set; }
        public ObjectFile[] Files { get; set; }
        public bool ObjectCheckedOut { get; set; }
        public bool ObjectCheckedOutToThisUser { get; set; }
    }
}
