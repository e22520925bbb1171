using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// The properties read for a user.
    /// </summary>
    public class User
    {
        [XmlElement("handle")]
        public HandleRef Handle { get; set; }

        [XmlElement("displayname")]
        public string DisplayName { get; set; }
    }
}
