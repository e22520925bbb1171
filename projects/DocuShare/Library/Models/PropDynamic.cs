using System.Xml;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// Properties read whatever their names.
    /// </summary>
    public class PropDynamic
    {
        [XmlAnyElement]
        public XmlElement[] AllElements { get; set; }
    }
}
