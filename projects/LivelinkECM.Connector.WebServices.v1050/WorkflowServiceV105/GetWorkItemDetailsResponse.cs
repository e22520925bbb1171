/*
 * Reply contract declaring no members; nothing inside the GetWorkItemDetailsResponse wrapper is
 * mapped to a field.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWorkItemDetailsResponse", WrapperNamespace="urn:WorkflowService.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetWorkItemDetailsResponse
    {
    }
}
