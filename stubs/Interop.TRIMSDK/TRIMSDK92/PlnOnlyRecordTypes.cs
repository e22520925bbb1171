// Stands in for the PlnOnlyRecordTypes interface of the Interop.TRIMSDK92 COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK92
{
    public interface PlnOnlyRecordTypes
    {
        int Count { get; }
        PlnOnlyRecordType Item(object index);
    }
}
