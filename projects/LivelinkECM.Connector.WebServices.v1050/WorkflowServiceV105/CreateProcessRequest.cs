/*
 * Request message for CreateProcess. The token travels as a SOAP header, and four body parts sit
 * inside the CreateProcess wrapper in the order their Order values give.
 * WorkflowServiceClient.CreateProcess fills every field from its arguments.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateProcess", WrapperNamespace="urn:WorkflowService.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateProcessRequest
    {
        /// <summary>
        /// The header namespace differs from the body namespace and must stay the shared api.ecm
        /// one.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        /// <summary>
        /// Order 0 to 3 fixes the body element sequence as definition, name, attachments, appData.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com", Order=0)]
        public ProcessDefinition processDefinition;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com", Order=1)]
        public string processName;

        /// <summary>
        /// With the XmlSerializer formatter, each id becomes a sibling attachments element with no
        /// enclosing array element. Null or empty arrays emit none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("attachments")]
        public long[] attachments;

        /// <summary>
        /// The appData array is flattened the same way, one appData element per item.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:WorkflowService.service.livelink.alravia.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("appData")]
        public ApplicationData[] appData;
    }
}
