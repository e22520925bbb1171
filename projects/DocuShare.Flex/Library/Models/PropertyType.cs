using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// The data type of a property; a menu property lists its items.
    /// </summary>
    public class PropertyType
    {
        [XmlElement("dstype")]
        public string Dstype { get; set; }

        [XmlElement("size")]
        public int? Size { get; set; }

        [XmlArray("menuItems")]
        [XmlArrayItem("item")]
        public List<TypeMenuItemsItem> MenuItems { get; set; } = new List<TypeMenuItemsItem>();
    }
}
