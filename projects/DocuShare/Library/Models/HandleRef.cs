using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// A property that refers to an object (its handle, or its parent).
    /// </summary>
    public class HandleRef
    {
        [XmlElement("dsref")]
        public DSReference DSReference { get; set; }
    }
}
