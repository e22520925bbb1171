using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface of IDASRecord, whose GUID it has; the tree holds no DASRecordClass. It declares what the DAS
    /// client (034) reads of a record that IDASRecord lacks.
    /// </summary>
    [ComImport]
    [Guid("A82C5DA3-062E-4DE4-9B3F-8CD428DE9BEE")]
    public interface DASRecord : IDASRecord
    {
        int ID { get; }

        string Description { get; }

        int Count { get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        DASField get_Field([In] [MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
