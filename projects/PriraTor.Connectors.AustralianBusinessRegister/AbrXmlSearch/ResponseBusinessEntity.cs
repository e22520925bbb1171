namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    /// <summary>A business entity as every version of the search returns it.</summary>
    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ResponseBusinessEntity : ResponseBody {

        [XmlElement("ABN")]
        public IdentifierValue[] ABN { get; set; }

        public string ASICNumber { get; set; }

        public EntityType entityType { get; set; }
    }
}
