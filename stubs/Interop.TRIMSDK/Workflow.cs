// Stands in for the Workflow interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface Workflow : IBaseObject
    {
        string Name { get; set; }
        WkfDocuments WkfDocuments { get; }
        string JobNumber { get; }
        int ActivityCount { get; }
        Activity GetActivity(int index);
    }
}
