// Stands in for the WorkflowTemplates interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface WorkflowTemplates
    {
        WorkflowTemplate ChooseOneUI(int parent_window);
    }
}
