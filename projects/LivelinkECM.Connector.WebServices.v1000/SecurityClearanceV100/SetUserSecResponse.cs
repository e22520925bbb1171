/*
 * Wraps the SetUserSec reply body in a SetUserSecResponse element in the security-management
 * namespace.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetUserSecResponse", WrapperNamespace="urn:RMSecManagement.service.livelink.alravia.com", IsWrapped=true)]
    internal class SetUserSecResponse
    {
    }
}
