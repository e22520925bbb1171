/*
 * Request for CreateDocumentContext: the token is a SOAP header, and five body elements follow in
 * Order 0 to 4 inside a CreateDocumentContext wrapper.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateDocumentContext", WrapperNamespace="urn:DocMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class CreateDocumentContextRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        /// <summary>
        /// Order values must match the service's element sequence; renumbering or inserting a field
        /// changes the XML sent.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:DocMan.service.livelink.alravia.com", Order=0)]
        public int parentID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:DocMan.service.livelink.alravia.com", Order=1)]
        public string name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:DocMan.service.livelink.alravia.com", Order=2)]
        public string comment;

        /// <summary>
        /// Plain bool, so it is always sent, as false when it was never set.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:DocMan.service.livelink.alravia.com", Order=3)]
        public bool advVersionControl;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:DocMan.service.livelink.alravia.com", Order=4)]
        public Metadata metadata;
    }
}
