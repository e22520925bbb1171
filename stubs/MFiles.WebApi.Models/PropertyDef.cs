// Stands in for the M-Files Web Service structure PropertyDef.
namespace MFiles.WebApi.Models
{
    /// <summary>A property definition; a lookup takes its items from ValueList.</summary>
    public class PropertyDef
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public MFDataType DataType { get; set; }
        public int ValueList { get; set; }
        public bool BasedOnValueList { get; set; }
    }
}
