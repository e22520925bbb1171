using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// Request that creates (or updates) an object with the given properties.
    /// </summary>
    [XmlRoot(ElementName = "request", Namespace = "", IsNullable = false)]
    public class ObjectCreateRequest<T>
    {
        [XmlElement("object")]
        public T Object { get; set; }
    }
}
