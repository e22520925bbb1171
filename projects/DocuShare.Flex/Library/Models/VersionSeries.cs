using System;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// Version series which keeps track of the highest version number.
    /// </summary>
    [XmlRoot(ElementName = "VersionSeries")]
    public class VersionSeries
    {
        /// <summary>
        /// A missing or non-integer highestVersionUsed element makes deserialization fail, since an
        /// int cannot be left empty.
        /// </summary>
        [XmlElement(ElementName = "highestVersionUsed", IsNullable = false)]
        public int HighestVersionUsed { get; set; }

        [XmlElement(ElementName = "preferredVersion", IsNullable = false)]
        public Version PreferredVersion { get; set; }
    }
}
