/*
 * XmlSerializer reads this from a classes root element with no namespace, and each class child
 * becomes one DocumentType in Items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// The server's class schema.
    /// </summary>
    [XmlRoot(ElementName = "classes", Namespace = "")]
    public class Classes
    {
        [XmlElement("class")]
        public List<DocumentType> Items { get; set; } = new List<DocumentType>();
    }
}
