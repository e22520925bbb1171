using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWViewClass; its GUID is that of IDWView. It is an IDASDataset too,
    /// as DWViewClass is, and declares the properties the DAS client (034) reads that IDWView lacks.
    /// </summary>
    [ComImport]
    [Guid("A82D4380-0751-4063-B21E-2FD033B4B29C")]
    [CoClass(typeof(DWViewClass))]
    public interface DWView : IDWView, IDASDataset
    {
        DASRecordDef Definition { get; }

        int MaxLevels { get; }

        string Name { get; }

        new DWLevel this[int Index] { get; }
    }
}
