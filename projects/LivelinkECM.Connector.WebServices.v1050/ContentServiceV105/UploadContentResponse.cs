/*
 * Reply to an upload: the token comes back in a header, and the body holds one string result,
 * UploadContentResult, inside the UploadContentResponse wrapper.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadContentResponse", WrapperNamespace="urn:Core.service.livelink.alravia.com", IsWrapped=true)]
    internal class UploadContentResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:Core.service.livelink.alravia.com", Order=0)]
        public string UploadContentResult;
    }
}
