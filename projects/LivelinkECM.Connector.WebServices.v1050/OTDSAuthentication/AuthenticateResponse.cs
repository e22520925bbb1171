/*
 * Reply contract for Authenticate: AuthenticateResult is the only body part, and the
 * OTAuthentication header, when present, is what AuthenticationClient.Authenticate hands back
 * through its ref argument.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="AuthenticateResponse", WrapperNamespace="urn:authws.services.ecm.alravia.com", IsWrapped=true)]
    internal class AuthenticateResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:authws.services.ecm.alravia.com", Order=0)]
        public string AuthenticateResult;
    }
}
