using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWViewsClass; its GUID is that of IDWViews.
    /// </summary>
    [ComImport]
    [Guid("751B1124-1320-4C48-A207-F84F75C491F9")]
    [CoClass(typeof(DWViewsClass))]
    public interface DWViews : IDWViews
    {
    }
}
