using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// The answer to an upload: the new document's handle.
    /// </summary>
    [XmlRoot("document")]
    public class DocumentResponse
    {
        [XmlElement("handle")]
        public HandleRef Handle { get; set; }
    }
}
