using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates OPScannerClass; its GUID is that of IOPScanner.
    /// </summary>
    [ComImport]
    [Guid("D045D78B-C358-4F73-AB98-FFDFB6988663")]
    [CoClass(typeof(OPScannerClass))]
    public interface OPScanner : IOPScanner
    {
    }
}
