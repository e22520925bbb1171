using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWRenderingRequestManagerClass; its GUID is that of IDWRenderingRequestManager.
    /// </summary>
    [ComImport]
    [Guid("69DDAD4F-E1D2-45EF-B1B4-E1AE147BB949")]
    [CoClass(typeof(DWRenderingRequestManagerClass))]
    public interface DWRenderingRequestManager : IDWRenderingRequestManager
    {
    }
}
