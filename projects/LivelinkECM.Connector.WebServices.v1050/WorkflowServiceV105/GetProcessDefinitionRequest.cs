/*
 * Request message for GetProcessDefinition. It carries the token as a SOAP header and one mapID
 * number in the body. WorkflowServiceClient.GetProcessDefinition builds it from its two arguments.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProcessDefinition", WrapperNamespace="urn:WorkflowService.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetProcessDefinitionRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        /// <summary>
        /// mapID is a non-nullable long, so it is always serialized, and 0 is sent if unset.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com", Order=0)]
        public long mapID;
    }
}
