using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// The document type a new document is created as.
    /// </summary>
    public class BaseClassType
    {
        [XmlElement("classType")]
        public string ClassType { get; set; }
    }
}
