/*
 * Declares nothing beyond ExternalRequest; XmlType puts it in the search service namespace.
 */
namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ExternalRequestNameSearchAdvanced2006 : ExternalRequest {
    }
}
