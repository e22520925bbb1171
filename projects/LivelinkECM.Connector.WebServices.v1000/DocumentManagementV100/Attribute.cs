/*
 * Base type for a category attribute definition, holding what every attribute kind shares;
 * XmlSerializer picks the concrete subclass from xsi:type.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    /// <summary>
    /// Every subclass must be listed in an XmlInclude here, or XmlSerializer fails on it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BooleanAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MultiLineAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RealAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StringAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserAttribute))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetAttribute))]
    public class Attribute
    {
        public string DisplayName { get; set; }
        /// <summary>
        /// Nullable, so an element missing from the XML stays null instead of becoming false or 0.
        /// </summary>
        public bool? Required { get; set; }
        public int? MaxValues { get; set; }
        public int? MinValues { get; set; }
    }
}
