using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// The answer to an upload of a new version: the version's handle.
    /// </summary>
    [XmlRoot("preferredversion")]
    public class PreferredVersion
    {
        [XmlElement("handle")]
        public HandleRef Handle { get; set; }
    }
}
