/*
 * Request contract for RMApplyClassification: the token header plus, in order, the node, the
 * class, the additional details and the secondary class ids; RecordsManagementHandler passes null
 * as the last argument of its call.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMApplyClassification", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMApplyClassificationRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long nodeID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        public long classID;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=2)]
        public RMAdditionalInfo AdditionalInfo;

        /// <summary>
        /// XmlElement makes each id its own secClassIDs element with no wrapping array element; a
        /// null array emits none.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("secClassIDs")]
        public long[] secClassIDs;
    }
}
