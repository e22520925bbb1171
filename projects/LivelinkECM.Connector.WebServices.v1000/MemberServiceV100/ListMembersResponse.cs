/*
 * Reply message for ListMembers; each member of the group is a repeated ListMembersResult element,
 * read into a Member array whose items can be User or Group instances.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListMembersResponse", WrapperNamespace="urn:MemberService.service.livelink.alravia.com", IsWrapped=true)]
    internal class ListMembersResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:MemberService.service.livelink.alravia.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ListMembersResult")]
        public Member[] ListMembersResult;
    }
}
