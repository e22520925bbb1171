/*
 * Describes one property of a class in the server's class schemas. The serializer fills the name,
 * type, flags and menu length from attributes, and the length and menu items from child elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// One property of a class; a menu property lists its items.
    /// </summary>
    public class PropSchema
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("system")]
        public bool System { get; set; }

        [XmlAttribute("required")]
        public bool Required { get; set; }

        [XmlAttribute("menulength")]
        public int MenuLength { get; set; }

        /// <summary>
        /// Stays null when the property has no length element.
        /// </summary>
        [XmlElement("length")]
        public int? Length { get; set; }

        [XmlElement("item")]
        public List<PropItem> Items { get; set; }
    }
}
