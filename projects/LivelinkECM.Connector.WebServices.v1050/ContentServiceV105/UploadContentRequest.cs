/*
 * Upload request message: the token, context ID and file attributes all travel as SOAP headers,
 * which leaves the file bytes as the lone body member so WCF can stream them.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadContent", WrapperNamespace="urn:Core.service.livelink.alravia.com", IsWrapped=true)]
    internal class UploadContentRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:Core.service.livelink.alravia.com")]
        public string contextID;

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:Core.service.livelink.alravia.com")]
        public FileAtts fileAtts;

        /// <summary>
        /// Adding any other body member here would break streaming, so new parameters belong in
        /// headers.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:Core.service.livelink.alravia.com", Order=0)]
        public System.IO.Stream Contents;
    }
}
