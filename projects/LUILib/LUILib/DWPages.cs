using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWPagesClass; its GUID is that of IDWPages.
    /// It also declares the properties the DAS client (034) reads that IDWPages lacks.
    /// </summary>
    [ComImport]
    [Guid("4D150F9F-FBCB-43AB-A11F-555EF3CA82CB")]
    [CoClass(typeof(DWPagesClass))]
    public interface DWPages : IDWPages
    {
        DWPage this[int Index] { get; }
    }
}
