namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    /// <summary>The register's answer to a search it refused (unknown number, wrong GUID...).</summary>
    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class ResponseException : ResponseBody {

        public string exceptionDescription { get; set; }

        public string exceptionCode { get; set; }
    }
}
