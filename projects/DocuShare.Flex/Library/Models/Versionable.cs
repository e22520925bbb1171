/*
 * Maps the versioning properties of a version object: its number, description, and whether it has
 * renditions.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// Versionable part of the version object.
    /// </summary>
    [XmlRoot(ElementName = "com.xerox.xcm.falcon.Versionable", Namespace = "")]
    public class Versionable
    {
        /// <summary>
        /// Kept as a string, with XML type nonNegativeInteger, so the value is passed through as
        /// text rather than parsed into a number.
        /// </summary>
        [XmlElement(ElementName = "versionNumber", DataType = "nonNegativeInteger", IsNullable = false)]
        public string VersionNumber { get; set; }

        [XmlElement(ElementName = "versionDescription", IsNullable = false)]
        public string VersionDescription { get; set; }

        [XmlElement(ElementName = "hasRenditions", IsNullable = false)]
        public bool HasRenditions { get; set; }
    }
}
