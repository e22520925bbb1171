// Stands in for the WkfDocuments interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface WkfDocuments
    {
        void NewReference(Record record);
    }
}
