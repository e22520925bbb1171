/*
 * Request message for ListMembers, naming the group by its integer groupID in the body, with the
 * session token carried as the header.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListMembers", WrapperNamespace="urn:MemberService.service.livelink.alravia.com", IsWrapped=true)]
    internal class ListMembersRequest
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:MemberService.service.livelink.alravia.com", Order=0)]
        public int groupID;
    }
}
