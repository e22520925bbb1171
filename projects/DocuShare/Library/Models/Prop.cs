using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// The properties read for any object; the element names are the property names asked for.
    /// </summary>
    public class Prop
    {
        [XmlElement("handle")]
        public HandleRef Handle { get; set; }

        [XmlElement("displayname")]
        public string DisplayName { get; set; }

        [XmlElement("iscollection")]
        public bool IsCollection { get; set; }

        [XmlElement("islocked")]
        public bool IsLocked { get; set; }

        [XmlElement("getcontenttype")]
        public string ContentType { get; set; }

        [XmlElement("parents")]
        public HandleRef Parents { get; set; }

        [XmlElement("schemata")]
        public Schemata Schemata { get; set; }
    }
}
