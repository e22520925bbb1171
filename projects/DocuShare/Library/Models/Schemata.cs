using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// The classes the server defines, read from the Server object.
    /// </summary>
    public class Schemata
    {
        [XmlElement("class")]
        public List<ClassSchema> ClassSchemas { get; set; } = new List<ClassSchema>();
    }
}
