/*
 * Reply message for GetSearchResults; its MemberSearchResults body holds the Members list, and
 * each entry is a Member that may deserialize as a User or a Group.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSearchResultsResponse", WrapperNamespace="urn:MemberService.service.livelink.alravia.com", IsWrapped=true)]
    internal class GetSearchResultsResponse
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:api.ecm.alravia.com")]
        public OTAuthentication OTAuthentication;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:MemberService.service.livelink.alravia.com", Order=0)]
        public MemberSearchResults GetSearchResultsResult;
    }
}
