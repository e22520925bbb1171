// Stands in for the Classification interface of the Interop.TRIMSDK92 COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK92
{
    public interface Classification : Interop.TRIMSDK.Classification
    {
        PlnOnlyRecordTypes PlnOnlyRecordTypes { get; }
    }
}
