/*
 * Reads the GetSessionExpirationDateResponse wrapper. The token header and the expiration date
 * come back in it.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.AuthenticationV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSessionExpirationDateResponse", WrapperNamespace="urn:Core.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetSessionExpirationDateResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        /// <summary>
        /// The expiration date is the only body member, so Order 0 places it first.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:Core.service.livelink.alravia.com", Order=0)]
        public System.DateTime GetSessionExpirationDateResult;
    }
}
