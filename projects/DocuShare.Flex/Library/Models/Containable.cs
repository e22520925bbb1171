using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// Containable mixin: the handle of the containing folder.
    /// </summary>
    public class Containable
    {
        [XmlElement("parent")]
        public string Parent { get; set; }
    }
}
