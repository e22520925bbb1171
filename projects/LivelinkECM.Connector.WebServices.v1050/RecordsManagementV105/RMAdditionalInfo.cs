/*
 * A property bag that RecordsManagementHandler.ApplyClassification fills field by field from
 * ClassifyInfo and sends as the AdditionalInfo body part; each string and nullable value may be
 * null.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.RecordsManagementV105
{
    /// <summary>
    /// Records-management details of a classified item.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RecMan.service.livelink.alravia.com")]
    public class RMAdditionalInfo
    {
        public string Accession { get; set; }
        public string Addressee { get; set; }
        /// <summary>
        /// int? and DateTime? fields let a caller leave a value unset rather than send 0 or
        /// DateTime.MinValue.
        /// </summary>
        public int? CyclePeriod { get; set; }
        public System.DateTime? DocDate { get; set; }
        public string Essential { get; set; }
        public string Establishment { get; set; }
        public System.DateTime? LastReviewDate { get; set; }
        public System.DateTime? NextReviewDate { get; set; }
        public string Originator { get; set; }
        public System.DateTime? ReceivedDate { get; set; }
        public string RSI { get; set; }
        public string SentTo { get; set; }
        public string Status { get; set; }
        public System.DateTime? StatusDate { get; set; }
        public string Storage { get; set; }
        public string Subject { get; set; }
    }
}
