/*
 * Wrapped request for GetSessionExpirationDate. Its only member is the token, sent as a SOAP
 * header under a namespace separate from the body's.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.AuthenticationV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSessionExpirationDate", WrapperNamespace="urn:Core.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetSessionExpirationDateRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;
    }
}
