namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class EntityType {

        /// <summary>For example PRV (private company) or IND (individual/sole trader).</summary>
        public string entityTypeCode { get; set; }
    }
}
