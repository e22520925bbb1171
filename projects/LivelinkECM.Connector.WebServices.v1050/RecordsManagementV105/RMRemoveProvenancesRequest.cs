/*
 * Request for RMRemoveProvenances: the OTAuthentication header, a NodeID, then a list of
 * provenance IDs, inside the RMRemoveProvenances wrapper.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMRemoveProvenances", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMRemoveProvenancesRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        public long NodeID;

        /// <summary>
        /// Order 1 puts the repeated provenanceIDs elements after NodeID; with a null or empty
        /// array, none are written.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("provenanceIDs")]
        public long[] provenanceIDs;
    }
}
