// Stands in for the M-Files Web Service structure ObjType.
namespace MFiles.WebApi.Models
{
    /// <summary>An object type; OwnerPropertyDef is the property that links a sub object to its owner (0 for none).</summary>
    public class ObjType
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string NamePlural { get; set; }
        public int OwnerPropertyDef { get; set; }
    }
}
