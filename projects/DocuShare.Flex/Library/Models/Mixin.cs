using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// A set of properties a class carries; documents hold its values in an element named after it.
    /// </summary>
    public class Mixin
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("label")]
        public Label Label { get; set; }

        [XmlElement("property")]
        public List<Property> Properties { get; set; } = new List<Property>();
    }
}
