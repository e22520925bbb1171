using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates ADIFileClass; its GUID is that of IADIFile.
    /// </summary>
    [ComImport]
    [Guid("4E9A17F2-B11D-4032-9956-0706419D138A")]
    [CoClass(typeof(ADIFileClass))]
    public interface ADIFile : IADIFile
    {
    }
}
