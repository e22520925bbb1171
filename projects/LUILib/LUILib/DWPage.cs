using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWPageClass; its GUID is that of IDWPage.
    /// It also declares the properties the DAS client (034) reads that IDWPage lacks.
    /// </summary>
    [ComImport]
    [Guid("EF365DF7-CA26-4EC0-A84A-B708FA42FFC7")]
    [CoClass(typeof(DWPageClass))]
    public interface DWPage : IDWPage
    {
        string DefaultExtension { get; }
    }
}
