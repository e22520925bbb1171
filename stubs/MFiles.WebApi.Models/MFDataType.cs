// Stands in for the M-Files Web Service enumeration MFDataType.
namespace MFiles.WebApi.Models
{
    /// <summary>Data types of property definitions.</summary>
    public enum MFDataType
    {
        Text = 1,
        Integer = 2,
        Float = 3,
        Date = 5,
        Boolean = 8,
        Lookup = 9,
        MultiSelectLookup = 10,
        Integer64 = 11
    }
}
