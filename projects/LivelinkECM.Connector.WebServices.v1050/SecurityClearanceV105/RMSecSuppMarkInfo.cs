namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.SecurityClearanceV105
{
    /// <summary>
    /// A supplemental marking a user may give.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:RMSecManagement.service.livelink.alravia.com")]
    public class RMSecSuppMarkInfo
    {
        public string Description { get; set; }
        public string SuppMark { get; set; }
    }
}
