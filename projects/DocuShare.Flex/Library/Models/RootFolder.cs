using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// The server's root: the handle of its top folder.
    /// </summary>
    [XmlRoot(ElementName = "root", Namespace = "")]
    public class RootFolder
    {
        [XmlElement("id")]
        public string Id { get; set; }
    }
}
