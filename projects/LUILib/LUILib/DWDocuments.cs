using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWDocumentsClass; its GUID is that of IDWDocuments. It is an IDASDataset too,
    /// as DWDocumentsClass is, and indexes its documents.
    /// </summary>
    [ComImport]
    [Guid("7CE5BFC0-152C-4E8E-A5E0-F381A4027A65")]
    [CoClass(typeof(DWDocumentsClass))]
    public interface DWDocuments : IDWDocuments, IDASDataset
    {
        new DWDocument New();

        new DWDocument this[int Index] { get; }
    }
}
