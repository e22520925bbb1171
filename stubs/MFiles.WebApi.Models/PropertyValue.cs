// Stands in for the M-Files Web Service structure PropertyValue.
namespace MFiles.WebApi.Models
{
    /// <summary>The value of one property definition.</summary>
    public class PropertyValue
    {
        public int PropertyDef { get; set; }
        public TypedValue TypedValue { get; set; }
    }
}
