using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWNoteClass; its GUID is that of IDWNote.
    /// It also declares the properties the DAS client (034) reads that IDWNote lacks.
    /// </summary>
    [ComImport]
    [Guid("51C1BA0D-4ABB-4157-91EF-58925E892E88")]
    [CoClass(typeof(DWNoteClass))]
    public interface DWNote : IDWNote
    {
        string Title { set; }

        string Text { set; }
    }
}
