/*
 * Property list read from and written to a properties element.
 */
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// An object's properties, each in the element of its type.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class cmisPropertiesType
    {
        /// <summary>
        /// Each element name maps to its own subclass of cmisProperty, so reading picks the class
        /// from the element name and writing picks the element name from the runtime class; the
        /// list keeps document order.
        /// </summary>
        [XmlElement("propertyBoolean", typeof(cmisPropertyBoolean))]
        [XmlElement("propertyDateTime", typeof(cmisPropertyDateTime))]
        [XmlElement("propertyDecimal", typeof(cmisPropertyDecimal))]
        [XmlElement("propertyHtml", typeof(cmisPropertyHtml))]
        [XmlElement("propertyId", typeof(cmisPropertyId))]
        [XmlElement("propertyInteger", typeof(cmisPropertyInteger))]
        [XmlElement("propertyString", typeof(cmisPropertyString))]
        [XmlElement("propertyUri", typeof(cmisPropertyUri))]
        public cmisProperty[] Items;
    }
}
