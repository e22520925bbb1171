// Stands in for the M-Files Web Service structure ObjVer.
namespace MFiles.WebApi.Models
{
    /// <summary>Identifies one version of an object: its type, id and version.</summary>
    public class ObjVer
    {
        public int ID { get; set; }
        public int Type { get; set; }
        public int Version { get; set; }
    }
}
