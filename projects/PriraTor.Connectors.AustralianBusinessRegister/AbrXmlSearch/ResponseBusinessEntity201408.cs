namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    /// <summary>A business entity of the 2014-08 search: an organisation's main name or an individual's legal name, and its trading and business names.</summary>
    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ResponseBusinessEntity201408 : ResponseBusinessEntity {

        [XmlElement("legalName", typeof(Individual))]
        [XmlElement("mainName", typeof(OrganisationName))]
        public object[] Items { get; set; }

        public OrganisationName mainTradingName { get; set; }

        [XmlElement("businessName")]
        public OrganisationName[] businessName { get; set; }
    }
}
