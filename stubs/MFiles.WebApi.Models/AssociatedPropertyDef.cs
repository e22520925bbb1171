// Stands in for the M-Files Web Service structure AssociatedPropertyDef.
namespace MFiles.WebApi.Models
{
    /// <summary>A property definition a class associates, and whether the class requires it.</summary>
    public class AssociatedPropertyDef
    {
        public int PropertyDef { get; set; }
        public bool Required { get; set; }
    }
}
