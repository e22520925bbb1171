using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DASKeyDefClass; its GUID is that of IDASKeyDef.
    /// </summary>
    [ComImport]
    [Guid("E728A924-3B11-4F3A-AE5A-4993F643D790")]
    [CoClass(typeof(DASKeyDefClass))]
    public interface DASKeyDef : IDASKeyDef
    {
    }
}
