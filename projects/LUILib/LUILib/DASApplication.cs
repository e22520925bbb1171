using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DASApplicationClass; its GUID is that of IDASApplication.
    /// </summary>
    [ComImport]
    [Guid("FE90FACF-044A-4A55-A543-83E0F5275366")]
    [CoClass(typeof(DASApplicationClass))]
    public interface DASApplication : IDASApplication, _IDASApplicationEvents_Event
    {
    }
}
