// Stands in for the M-Files Web Service enumeration MFBuiltInPropertyDef.
namespace MFiles.WebApi.Models
{
    /// <summary>Ids of the built-in property definitions.</summary>
    public enum MFBuiltInPropertyDef
    {
        MFBuiltInPropertyDefNameOrTitle = 0,
        MFBuiltInPropertyDefSingleFileObject = 22,
        MFBuiltInPropertyDefClass = 100
    }
}
