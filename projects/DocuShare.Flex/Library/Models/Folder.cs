/*
 * Binds a folder object under an "object" root. Its handle and class come from FoundObject, and
 * only the Displayable and Containable mixins are bound; other child elements are not read.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// A folder (class com.xerox.xcm.falcon.Folder).
    /// </summary>
    [XmlRoot(ElementName = "object", Namespace = "")]
    public class Folder : FoundObject
    {
        [XmlElement(ElementName = "com.xerox.xcm.elf.Displayable", IsNullable = false)]
        public Displayable Displayable { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.falcon.Containable", IsNullable = false)]
        public Containable Containable { get; set; }
    }
}
