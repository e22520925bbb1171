using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWUserClass; its GUID is that of IDWUser.
    /// </summary>
    [ComImport]
    [Guid("C01AE2EA-A90D-4396-A0B6-D9AE1B8CEBE0")]
    [CoClass(typeof(DWUserClass))]
    public interface DWUser : IDWUser
    {
    }
}
