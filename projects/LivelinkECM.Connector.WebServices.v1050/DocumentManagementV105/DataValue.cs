/*
 * Base type for a category's values on a node, with a key and a description; the subclasses carry
 * the typed values.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    /// <summary>
    /// These seven XmlInclude entries register the derived value types. XmlSerializer writes each
    /// instance with an xsi:type naming its subclass, so a derived type not listed here cannot pass
    /// through a DataValue slot.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BooleanValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DateValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IntegerValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RealValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StringValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RowValue))]
    public class DataValue
    {
        public string Description { get; set; }
        public string Key { get; set; }
    }
}
