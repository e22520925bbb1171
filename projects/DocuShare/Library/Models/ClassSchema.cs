using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// One class of the server: a built-in one (File, Collection...) or a custom one derived from BaseClass.
    /// </summary>
    public class ClassSchema
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("custom")]
        public bool IsCustomType { get; set; }

        [XmlAttribute("base")]
        public string BaseClass { get; set; }

        [XmlElement("property")]
        public List<PropSchema> PropSchemas { get; set; }
    }
}
