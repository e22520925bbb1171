/*
 * Category definition: its ID, key, display name and attribute definitions.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class AttributeGroupDefinition
    {
        public long ID { get; set; }
        public string Key { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Written as repeated Attributes elements, with no element wrapping the array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Attributes")]
        public Attribute[] Attributes { get; set; }
    }
}
