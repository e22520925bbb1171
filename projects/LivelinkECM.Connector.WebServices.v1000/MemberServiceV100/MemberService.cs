/*
 * WCF service contract for the member service, declaring five operations that each take one
 * request message class and return its matching response class. Each operation uses
 * XmlSerializerFormat with SupportFaults, so message bodies and fault details both go through
 * XmlSerializer. The Action strings route each request, and ReplyAction "*" accepts a reply with
 * any action.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:MemberService.service.livelink.alravia.com")]
    internal interface MemberService
    {
        [System.ServiceModel.OperationContractAttribute(Action="urn:MemberService.service.livelink.alravia.com/GetAuthenticatedUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAuthenticatedUserResponse GetAuthenticatedUser(GetAuthenticatedUserRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:MemberService.service.livelink.alravia.com/GetMemberById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetMemberByIdResponse GetMemberById(GetMemberByIdRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:MemberService.service.livelink.alravia.com/GetSearchResults", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSearchResultsResponse GetSearchResults(GetSearchResultsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:MemberService.service.livelink.alravia.com/ListMembers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ListMembersResponse ListMembers(ListMembersRequest request);

        /// <summary>
        /// SearchForMembers returns only a PageHandle, and GetSearchResults takes that handle to
        /// read the matches, so a search needs both calls in that order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:MemberService.service.livelink.alravia.com/SearchForMembers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SearchForMembersResponse SearchForMembers(SearchForMembersRequest request);
    }
}
