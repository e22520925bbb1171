using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// A PROPFIND body that reads the class schemas.
    /// </summary>
    [XmlRoot("propfind")]
    public class SchemaRequest
    {
        [XmlArray("prop")]
        [XmlArrayItem("name")]
        public List<string> Properties { get; set; } = new List<string> { "schemata" };
    }
}
