using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// An object the server returns: its handle and class. The client reads each one as the
    /// subclass its class names (Folder, Document, Version, User).
    /// </summary>
    [XmlRoot(ElementName = "object", Namespace = "")]
    public class FoundObject
    {
        [XmlAttribute("handle")]
        public string Handle { get; set; }

        [XmlAttribute("class")]
        public string Class { get; set; }
    }
}
