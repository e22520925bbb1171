namespace PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch {
    using System.Xml.Serialization;

    /// <summary>The response half of a search payload; the element name tells which body it holds.</summary>
    [XmlType(Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    public class Response {

        [XmlElement("abnList", typeof(ResponseABNList))]
        [XmlElement("businessEntity", typeof(ResponseBusinessEntity))]
        [XmlElement("businessEntity201408", typeof(ResponseBusinessEntity201408))]
        [XmlElement("exception", typeof(ResponseException))]
        [XmlElement("searchResultsList", typeof(ResponseSearchResultsList))]
        public ResponseBody Item { get; set; }
    }
}
