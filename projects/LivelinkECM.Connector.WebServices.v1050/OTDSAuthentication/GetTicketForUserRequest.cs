/*
 * Sends an empty GetTicketForUser wrapper: no token header and no body elements are declared here.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTicketForUser", WrapperNamespace="urn:authws.services.ecm.alravia.com", IsWrapped=true)]
    internal class GetTicketForUserRequest
    {
    }
}
