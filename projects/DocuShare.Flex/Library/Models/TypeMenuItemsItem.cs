using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// One item of a menu property.
    /// </summary>
    public class TypeMenuItemsItem
    {
        [XmlText]
        public string Value { get; set; }
    }
}
