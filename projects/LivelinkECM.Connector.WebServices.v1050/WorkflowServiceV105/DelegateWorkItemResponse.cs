/*
 * Reply contract with no members; nothing inside DelegateWorkItemResponse is read into a field.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="DelegateWorkItemResponse", WrapperNamespace="urn:WorkflowService.service.livelink.alravia.com", IsWrapped=true)]
    internal class DelegateWorkItemResponse
    {
    }
}
