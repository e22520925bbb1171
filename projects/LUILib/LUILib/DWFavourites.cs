using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWFavouritesClass; its GUID is that of IDWFavourites.
    /// </summary>
    [ComImport]
    [Guid("9EBDBB24-6E61-4AB9-A34B-EFE7A1548A78")]
    [CoClass(typeof(DWFavouritesClass))]
    public interface DWFavourites : IDWFavourites
    {
    }
}
