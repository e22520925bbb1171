/*
 * Binds a server document object under an "object" root. The handle and class attributes come from
 * FoundObject, and the known mixins bind to typed properties. Every other child element falls into
 * Any.
 */
using System.Xml;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// A document (class com.xerox.xcm.falcon.Document); ClassType names its document type. The
    /// mixins of that type travel as the elements in Any.
    /// </summary>
    [XmlRoot(ElementName = "object", Namespace = "")]
    public class Document : FoundObject
    {
        [XmlElement("classType")]
        public string ClassType { get; set; }

        [XmlElement("baseClassType")]
        public BaseClassType BaseClassType { get; set; }

        [XmlElement("author")]
        public string Author { get; set; }

        /// <summary>
        /// With IsNullable false, a null mixin property writes no element at all.
        /// </summary>
        [XmlElement(ElementName = "com.xerox.xcm.elf.Displayable", IsNullable = false)]
        public Displayable Displayable { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.falcon.Containable", IsNullable = false)]
        public Containable Containable { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.elf.Owned", IsNullable = false)]
        public Owned Owned { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.elf.ContentBearing", IsNullable = false)]
        public ContentBearing ContentBearing { get; set; }

        /// <summary>
        /// Catches each child element that no named property matches, so a document type's own
        /// mixins are kept on read and written out as given.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }
}
