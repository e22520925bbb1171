// Stands in for the M-Files Web Service structure Lookup.
namespace MFiles.WebApi.Models
{
    /// <summary>A reference to a value list item; Version -1 is the latest.</summary>
    public class Lookup
    {
        public int Item { get; set; }
        public int Version { get; set; }
    }
}
