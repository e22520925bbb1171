// Stands in for the M-Files Web Service structure ExtendedObjectClass.
namespace MFiles.WebApi.Models
{
    /// <summary>An object class with the property definitions it associates.</summary>
    public class ExtendedObjectClass : ObjectClass
    {
        public AssociatedPropertyDef[] AssociatedPropertyDefs { get; set; }
    }
}
