namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    /// <summary>One record of a name search's result list.</summary>
    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class SearchResultsRecord {
    }
}
