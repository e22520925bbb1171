using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// A value for a class's own (non-system) property; the type decides how the value is written.
    /// </summary>
    public class CustomPropertyValue
    {
        [XmlAttribute("name")]
        public string PropertyName { get; set; }

        [XmlIgnore]
        public PropertyTypes PropertyType { get; set; }

        [XmlText]
        public string PropertyValue { get; set; }
    }
}
