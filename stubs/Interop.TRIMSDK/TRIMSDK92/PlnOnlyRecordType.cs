// Stands in for the PlnOnlyRecordType interface of the Interop.TRIMSDK92 COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK92
{
    public interface PlnOnlyRecordType
    {
        Interop.TRIMSDK.RecordType RecordType { get; }
    }
}
