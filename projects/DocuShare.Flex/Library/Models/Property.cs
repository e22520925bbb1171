using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// A property of a mixin.
    /// </summary>
    public class Property
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("type")]
        public PropertyType Type { get; set; }
    }
}
