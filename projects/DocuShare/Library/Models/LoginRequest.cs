/*
 * Serialized as the XML body of the logon request, with the user name, password and domain as
 * element text under the authorization root.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// The LOGIN body.
    /// </summary>
    [XmlRoot("authorization")]
    public class LoginRequest
    {
        [XmlElement("username")]
        public string Username { get; set; }

        [XmlElement("password")]
        public string Password { get; set; }

        [XmlElement("domain")]
        public string Domain { get; set; }
    }
}
