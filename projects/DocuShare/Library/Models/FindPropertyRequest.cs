using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// A PROPFIND body: the names of the properties to read.
    /// </summary>
    [XmlRoot("propfind")]
    public class FindPropertyRequest
    {
        [XmlArray("prop")]
        [XmlArrayItem("name")]
        public List<string> Properties { get; set; } = new List<string>();
    }
}
