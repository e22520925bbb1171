/*
 * Maps no header or body parts, so nothing of a GetResourceIdResponse reply reaches the caller.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.OTDSAuthentication
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetResourceIdResponse", WrapperNamespace="urn:authws.services.ecm.alravia.com", IsWrapped=true)]
    internal class GetResourceIdResponse
    {
    }
}
