/*
 * Immutable identifier and display name pair for a workflow.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common;

internal record WorkflowRef(string Id, string Name);
