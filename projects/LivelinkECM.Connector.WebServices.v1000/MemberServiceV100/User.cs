/*
 * A member-service user for XmlSerializer that adds a department group ID, a first and last name
 * and an email address to what Member carries.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public class User : Member
    {
        public int DepartmentGroupID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }
}
