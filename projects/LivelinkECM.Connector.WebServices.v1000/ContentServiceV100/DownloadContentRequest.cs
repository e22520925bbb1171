/*
 * Wraps the request in a DownloadContent element. The token goes in a header and the contextID in
 * the body.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="DownloadContent", WrapperNamespace="urn:Core.service.livelink.alravia.com", IsWrapped=true)]
    internal class DownloadContentRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        /// <summary>
        /// This is the only body member. Its name must match the service's contextID element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:Core.service.livelink.alravia.com", Order=0)]
        public string contextID;
    }
}
