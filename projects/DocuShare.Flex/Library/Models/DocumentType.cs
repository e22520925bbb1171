using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// A class of the schema: its name, the class it derives from and its own mixins.
    /// </summary>
    public class DocumentType
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("superclass")]
        public string Superclass { get; set; }

        [XmlElement("mixin")]
        public List<Mixin> Mixins { get; set; } = new List<Mixin>();
    }
}
