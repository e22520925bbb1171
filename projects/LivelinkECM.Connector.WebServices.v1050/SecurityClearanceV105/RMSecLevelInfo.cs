namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV105
{
    /// <summary>
    /// A security level a user may give.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com")]
    public class RMSecLevelInfo
    {
        public int Level { get; set; }
        public string Name { get; set; }
    }
}
