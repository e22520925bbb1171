/*
 * The GetProcessDefinition reply. It carries a token header in the api namespace and the
 * ProcessDefinition, read from the body, as its single result.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProcessDefinitionResponse", WrapperNamespace="urn:WorkflowService.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetProcessDefinitionResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com", Order=0)]
        public ProcessDefinition GetProcessDefinitionResult;
    }
}
