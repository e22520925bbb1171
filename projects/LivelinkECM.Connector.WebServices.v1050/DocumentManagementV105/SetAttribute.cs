/*
 * Attribute that groups other attributes: its Attributes elements are themselves Attribute
 * instances, so a set can contain further sets.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class SetAttribute : Attribute
    {
        [System.Xml.Serialization.XmlElementAttribute("Attributes")]
        public Attribute[] Attributes { get; set; }
    }
}
