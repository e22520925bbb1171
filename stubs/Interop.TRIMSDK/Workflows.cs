// Stands in for the Workflows interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface Workflows
    {
        int Count { get; }
        Workflow Item(object index);
        void SelectByWorkflowRecords(Record record);
        void Start();
    }
}
