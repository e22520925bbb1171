/*
 * Search criteria sent by SearchForMembers: column, filter, scope and matching settings, a page
 * size, a group ID and the search text.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public class MemberSearchOptions
    {
        public SearchColumn Column { get; set; }
        public SearchFilter Filter { get; set; }
        public SearchScope Scope { get; set; }
        public SearchMatching Matching { get; set; }
        /// <summary>
        /// A plain int, so it is always sent, as 0 when left unset.
        /// </summary>
        public int PageSize { get; set; }
        public long GroupID { get; set; }
        public string Search { get; set; }
    }
}
