// Stands in for the IWorkflowTemplate interface of the Interop.TRIMSDK COM interop (the HP Records Manager SDK): the members 104 calls.
namespace Interop.TRIMSDK
{
    public interface IWorkflowTemplate
    {
        string Name { get; }
        int Uri { get; }
    }
}
