using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// Properties of an object and the status line they came with ("HTTP/1.1 200 OK").
    /// </summary>
    public class PropStat<TProp>
    {
        [XmlElement("prop")]
        public TProp Properties { get; set; }

        [XmlElement("status")]
        public string Status { get; set; }
    }
}
