using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// Owned mixin: the handle of the owning user.
    /// </summary>
    public class Owned
    {
        [XmlElement("owner")]
        public string Owner { get; set; }
    }
}
