namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV105
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    public class MemberSearchResults
    {
        /// <summary>
        /// Members is read as flat elements, and the array may be null when the page has none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Members")]
        public Member[] Members { get; set; }
    }
}
