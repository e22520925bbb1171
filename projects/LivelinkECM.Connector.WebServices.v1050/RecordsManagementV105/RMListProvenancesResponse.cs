/*
 * Reply to RMListProvenances with the OTAuthentication header and ProvenanceInfo items in the
 * RMListProvenancesResponse wrapper.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="RMListProvenancesResponse", WrapperNamespace="urn:RecMan.service.livelink.alravia.com", IsWrapped=true)]
    internal class RMListProvenancesResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        /// <summary>
        /// Each item is a sibling RMListProvenancesResult element, the flattened form that
        /// XmlElement gives arrays.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:RecMan.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RMListProvenancesResult")]
        public ProvenanceInfo[] RMListProvenancesResult;
    }
}
