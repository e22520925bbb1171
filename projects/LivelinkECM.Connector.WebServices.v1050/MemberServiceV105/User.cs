/*
 * Adds a department group id, first and last names and an email to the fields User inherits from
 * Member.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public class User : Member
    {
        /// <summary>
        /// A long, so a reply that leaves it out gives 0.
        /// </summary>
        public long DepartmentGroupID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }
}
