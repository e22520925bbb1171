namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    /// <summary>The legal name of an individual (sole trader).</summary>
    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class Individual {

        public string givenName { get; set; }

        public string otherGivenName { get; set; }

        public string familyName { get; set; }
    }
}
