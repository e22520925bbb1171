using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface of IDASRecordDef, whose GUID it has; the tree holds no DASRecordDefClass.
    /// </summary>
    [ComImport]
    [Guid("612FA99F-6981-49E8-94D5-7102627181B3")]
    public interface DASRecordDef : IDASRecordDef
    {
    }
}
