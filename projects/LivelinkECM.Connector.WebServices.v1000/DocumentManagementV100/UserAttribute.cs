/*
 * User attribute with nullable integer values and an optional AllowGroups flag; nil entries in
 * either array are read as null.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class UserAttribute : Attribute
    {
        public bool? AllowGroups { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("ValidValues", IsNullable=true)]
        public int?[] ValidValues { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Values", IsNullable=true)]
        public int?[] Values { get; set; }
    }
}
