/*
 * Holds the title, description and summary that a folder or document carries in its Displayable
 * mixin element, bound by XmlSerializer.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// Displayable mixin: title, description and summary.
    /// </summary>
    public class Displayable
    {
        [XmlElement("title")]
        public string Title { get; set; }

        [XmlElement("description")]
        public string Description { get; set; }

        [XmlElement("summary")]
        public string Summary { get; set; }
    }
}
