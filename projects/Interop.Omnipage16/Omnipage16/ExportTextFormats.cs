using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates ExportTextFormatsClass; its GUID is that of IExportTextFormats.
    /// </summary>
    [ComImport]
    [Guid("7B6598CD-D0F4-4FEF-B82A-94517D03706C")]
    [CoClass(typeof(ExportTextFormatsClass))]
    public interface ExportTextFormats : IExportTextFormats
    {
    }
}
