/*
 * Has no members, so neither header nor body of an AuthenticateWithTokenResponse reply is mapped
 * to any field.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="AuthenticateWithTokenResponse", WrapperNamespace="urn:authws.services.ecm.alravia.com", IsWrapped=true)]
    internal class AuthenticateWithTokenResponse
    {
    }
}
