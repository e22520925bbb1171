using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWViewListClass; its GUID is that of IDWViewList.
    /// </summary>
    [ComImport]
    [Guid("6582B151-9978-4601-BE2B-0A0273AFA5EC")]
    [CoClass(typeof(DWViewListClass))]
    public interface DWViewList : IDWViewList
    {
    }
}
