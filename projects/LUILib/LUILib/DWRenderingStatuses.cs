using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWRenderingStatusesClass; its GUID is that of IDWRenderingStatuses.
    /// </summary>
    [ComImport]
    [Guid("1A68443F-75B1-4F3F-A580-DC8A94BB46FA")]
    [CoClass(typeof(DWRenderingStatusesClass))]
    public interface DWRenderingStatuses : IDWRenderingStatuses
    {
    }
}
