/*
 * The SetItemSec request message, whose token goes as a SOAP header in the api namespace. Inside
 * the SetItemSec wrapper the body carries the node ID and then the level.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetItemSec", WrapperNamespace="urn:RMSecManagement.service.livelink.alravia.com", IsWrapped=true)]
    internal class SetItemSecRequest
    {
        /// <summary>
        /// The client fills this from the caller's ref token before sending.
        /// </summary>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com", Order=0)]
        public int nodeID;

        /// <summary>
        /// Order=1 places secLevel after nodeID in the wrapped body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com", Order=1)]
        public int secLevel;
    }
}
