/*
 * Base record for member replies, with an ID, two names and a Type string; the XmlInclude
 * attributes let XmlSerializer read User and Group subclasses from xsi:type markers.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100
{
    /// <summary>
    /// A user or group; Type tells which.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Group))]
    public class Member
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Type { get; set; }
    }
}
