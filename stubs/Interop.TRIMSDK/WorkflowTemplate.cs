// Stands in for the WorkflowTemplate interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface WorkflowTemplate : IWorkflowTemplate
    {
        Workflow NewWorkflow(object reference_document);
    }
}
