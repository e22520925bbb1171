/*
 * Request contract for Authenticate: the token header travels outside the wrapper, and the body
 * sends user_name before password, as their Order values 0 and 1 set.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="Authenticate", WrapperNamespace="urn:authws.services.ecm.alravia.com", IsWrapped=true)]
    internal class AuthenticateRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        /// <summary>
        /// Element names come from the field names, so renaming user_name changes what the service
        /// receives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:authws.services.ecm.alravia.com", Order=0)]
        public string user_name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:authws.services.ecm.alravia.com", Order=1)]
        public string password;
    }
}
