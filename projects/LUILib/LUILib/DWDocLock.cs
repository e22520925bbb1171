using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWDocLockClass; its GUID is that of IDWDocLock.
    /// </summary>
    [ComImport]
    [Guid("77626F50-9C45-4928-B1F2-4EA8FA5F14A6")]
    [CoClass(typeof(DWDocLockClass))]
    public interface DWDocLock : IDWDocLock
    {
    }
}
