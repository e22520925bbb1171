// Stands in for the M-Files Web Service structure TypedValue.
namespace MFiles.WebApi.Models
{
    /// <summary>A value of a data type: Value for plain types, Lookup or Lookups for lookups.</summary>
    public class TypedValue
    {
        public MFDataType DataType { get; set; }
        public object Value { get; set; }
        public Lookup Lookup { get; set; }
        public Lookup[] Lookups { get; set; }
    }
}
