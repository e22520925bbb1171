/*
 * Request contract for RMBatchRemoveClassification: a token header, then two id lists, NodeIDList
 * at order 0 and ClassIDList at order 1.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMBatchRemoveClassification", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMBatchRemoveClassificationRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NodeIDList")]
        public long[] NodeIDList;

        /// <summary>
        /// Like NodeIDList, each class id is its own ClassIDList element; nothing here ties the two
        /// lists' lengths together.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ClassIDList")]
        public long[] ClassIDList;
    }
}
