using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWFilesClass; its GUID is that of IDWFiles.
    /// </summary>
    [ComImport]
    [Guid("938BE353-DBF4-4E9B-8AC6-C0449FDE13F2")]
    [CoClass(typeof(DWFilesClass))]
    public interface DWFiles : IDWFiles
    {
    }
}
