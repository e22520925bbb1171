// Stands in for the Classification interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface Classification
    {
        int Uri { get; }
        string Name { get; }
        string Title { get; }
        string IdNumber { get; }
        Database Database { get; }
        RecordType OnlyRecordType { get; }
    }
}
