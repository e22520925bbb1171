using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// ContentBearing mixin: size and mime type of the content.
    /// </summary>
    public class ContentBearing
    {
        [XmlElement("sizeInBytes")]
        public string SizeInBytes { get; set; }

        [XmlElement("mimetype")]
        public string Mimetype { get; set; }
    }
}
