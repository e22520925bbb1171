using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWUsersClass; its GUID is that of IDWUsers.
    /// </summary>
    [ComImport]
    [Guid("FAEA4511-FDFE-4769-B2FF-0A1CBE1B0EAC")]
    [CoClass(typeof(DWUsersClass))]
    public interface DWUsers : IDWUsers
    {
    }
}
