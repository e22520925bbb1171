using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWNotesClass; its GUID is that of IDWNotes.
    /// </summary>
    [ComImport]
    [Guid("D49D7DBC-B0F7-4B99-BFB2-8ABFA3DE943A")]
    [CoClass(typeof(DWNotesClass))]
    public interface DWNotes : IDWNotes
    {
    }
}
