/*
 * Binds the handle, display name and description elements of a document's property answer, through
 * XmlSerializer.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// The properties read for a document.
    /// </summary>
    public class Document
    {
        [XmlElement("handle")]
        public HandleRef Handle { get; set; }

        [XmlElement("displayname")]
        public string DisplayName { get; set; }

        [XmlElement("description")]
        public string Description { get; set; }
    }
}
