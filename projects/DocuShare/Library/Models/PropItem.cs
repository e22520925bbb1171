using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// One item of a menu property: its id, its place in the menu and the text shown.
    /// </summary>
    public class PropItem
    {
        [XmlAttribute("id")]
        public string ID { get; set; }

        [XmlAttribute("position")]
        public int Position { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
