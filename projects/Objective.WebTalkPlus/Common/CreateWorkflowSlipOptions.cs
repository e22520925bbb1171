/*
 * Init-only options carrying a workflow reference, slip owner, name prefix and comment together.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common;

internal record CreateWorkflowSlipOptions
{
    public WorkflowRef Workflow { get; init; }
    
    public SlipOwnerRef Owner { get; init; }
    
    public string NamePrefix { get; init; }
    
    public string Comment { get; init; }
}
