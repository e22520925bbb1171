/*
 * Handle to a member search, passed from SearchForMembers to GetSearchResults by its integer ID.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public class PageHandle
    {
        public int PageHandleID { get; set; }
    }
}
