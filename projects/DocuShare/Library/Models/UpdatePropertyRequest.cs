/*
 * Serialized as the body of a property update. Each string that is set becomes one element under
 * the propertyupdate root, and each custom value becomes one custom element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// A PROPPATCH body: the properties to set; null ones are left as they are.
    /// </summary>
    [XmlRoot("propertyupdate")]
    public class UpdatePropertyRequest
    {
        /// <summary>
        /// XmlSerializer writes no element at all for a null string, so leaving a property unset
        /// keeps it out of the request body.
        /// </summary>
        [XmlElement("title")]
        public string Title { get; set; }

        [XmlElement("author")]
        public string Author { get; set; }

        [XmlElement("description")]
        public string Description { get; set; }

        [XmlElement("keywords")]
        public string Keywords { get; set; }

        [XmlElement("summary")]
        public string Summary { get; set; }

        [XmlElement("comment")]
        public string Comment { get; set; }

        [XmlElement("custom")]
        public List<CustomPropertyValue> CustomProperties { get; set; } = new List<CustomPropertyValue>();
    }
}
