/*
 * Group subtype of Member with no extra fields; Member's XmlInclude lets it deserialize
 * polymorphically.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public class Group : Member
    {
    }
}
