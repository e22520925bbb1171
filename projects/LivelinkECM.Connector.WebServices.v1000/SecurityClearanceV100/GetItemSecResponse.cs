/*
 * Wraps the GetItemSec reply body in a GetItemSecResponse element in the security-management
 * namespace.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetItemSecResponse", WrapperNamespace="urn:RMSecManagement.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetItemSecResponse
    {
    }
}
