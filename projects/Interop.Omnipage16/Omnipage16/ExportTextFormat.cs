using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates ExportTextFormatClass; its GUID is that of IExportTextFormat.
    /// </summary>
    [ComImport]
    [Guid("95AC3C81-64DB-44B8-92BB-50FD615C9A33")]
    [CoClass(typeof(ExportTextFormatClass))]
    public interface ExportTextFormat : IExportTextFormat
    {
    }
}
