/*
 * Maps a DocuShare version object to an XML element named object, and also the request and
 * response used to create a version. The constructor presets the class name so every new Version
 * carries it when serialized. The request adds unlock and updatePreferred attributes to the
 * generic create request, and the response returns the handle of the new version.
 */
using System;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// The object that represents the version.
    /// </summary>
    [XmlRoot(ElementName ="object", Namespace = "")]
    public class Version : FoundObject
    {
        public Version()
            : base()
        {
            // Sets the inherited Class value for every instance, so callers do not need to set it
            // before serializing.
            this.Class = "com.xerox.xcm.falcon.Version";
        }

        /// <summary>
        /// Each property group is bound to a fully qualified element name, and groups left null are
        /// omitted from the output.
        /// </summary>
        [XmlElement(ElementName = "com.xerox.xcm.elf.NeedsIndexing", IsNullable = false)]
        public NeedsIndexing NeedsIndexing { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.elf.Displayable", IsNullable = false)]
        public Displayable Displayable { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.falcon.Containable", IsNullable = false)]
        public Containable Containable { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.elf.BaseProps", IsNullable = false)]
        public BaseProps BaseProps { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.elf.Owned", IsNullable = false)]
        public Owned Owned { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.elf.ContentBearing", IsNullable = false)]
        public ContentBearing ContentBearing { get; set; }

        [XmlElement(ElementName = "com.xerox.xcm.falcon.Versionable", IsNullable = false)]
        public Versionable Versionable { get; set; }
    }

    /// <summary>
    /// Captures the updated version details.
    /// </summary>
    [XmlRoot(ElementName = "request", Namespace = "", IsNullable = false)]
    public class VersionCreateRequest : ObjectCreateRequest<Version>
    {
        /// <summary>
        /// As non-nullable bool attributes, both values are always written, with false written
        /// explicitly.
        /// </summary>
        [XmlAttribute("unlock", Form = System.Xml.Schema.XmlSchemaForm.None)]
        public bool Unlock { get; set; }

        [XmlAttribute("updatePreferred", Form = System.Xml.Schema.XmlSchemaForm.None)]
        public bool UpdatePreferred { get; set; }
    }

    /// <summary>
    /// Captures the response of a version create.
    /// </summary>
    [XmlRoot(ElementName = "data", Namespace = "")]
    public class VersionCreateResponse
    {
        /// <summary>
        /// The handle element of the create response that identifies the created version.
        /// </summary>
        [XmlElement("handle")]
        public string Handle { get; set; }
    }
}
