/*
 * Request message for GetAuthenticatedUser; it has no body member, so the session token header
 * alone is sent.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAuthenticatedUser", WrapperNamespace="urn:MemberService.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetAuthenticatedUserRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
    }
}
