// Stands in for the M-Files Web Service structure ObjectClass.
namespace MFiles.WebApi.Models
{
    /// <summary>An object class.</summary>
    public class ObjectClass
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
