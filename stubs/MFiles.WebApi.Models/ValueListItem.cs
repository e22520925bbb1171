// Stands in for the M-Files Web Service structure ValueListItem.
namespace MFiles.WebApi.Models
{
    /// <summary>An item of a value list.</summary>
    public class ValueListItem
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
