/*
 * Holds one name string, which serves as an entity's main, trading and business names.
 */
namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class OrganisationName {

        public string organisationName { get; set; }
    }
}
