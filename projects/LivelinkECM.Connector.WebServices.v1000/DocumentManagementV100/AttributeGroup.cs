namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    /// <summary>
    /// A category's values on a node, keyed "id.version".
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    public class AttributeGroup
    {
        public string Key { get; set; }
        public string DisplayName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("Values")]
        public DataValue[] Values { get; set; }
    }
}
