/*
 * Wrapped ImpersonateUser request: the caller's token travels as a SOAP header, and the user name
 * is the single body member, at order 0.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.AuthenticationV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImpersonateUser", WrapperNamespace="urn:Core.service.livelink.alravia.com", IsWrapped=true)]
    internal class ImpersonateUserRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:Core.service.livelink.alravia.com", Order=0)]
        public string userName;
    }
}
