/*
 * WCF client for the member service. Each public method builds a request message around the
 * caller's token and sends it through the explicit interface implementation, which runs the
 * channel call inside Common.ServiceCall.Run. It then writes the reply's token back into the ref
 * argument and returns the body. Reusing the same OTAuthentication variable across calls makes
 * each call send the token from the previous reply.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV105
{
    /// <summary>
    /// Reads users and groups.
    /// A reply without a token header keeps the token the call was made with (Mono's XmlSerializer formatter
    /// reads no reply headers).
    /// </summary>
    internal class MemberServiceClient : System.ServiceModel.ClientBase<MemberService>, MemberService
    {
        /// <summary>
        /// Binding and endpoint address are passed straight to ClientBase, which builds the channel
        /// from them.
        /// </summary>
        public MemberServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Explicit implementation of the contract: Channel is the proxy ClientBase creates, and
        /// every operation goes through Common.ServiceCall.Run the same way.
        /// </summary>
        GetAuthenticatedUserResponse MemberService.GetAuthenticatedUser(GetAuthenticatedUserRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetAuthenticatedUser(request));
        }

        /// <summary>
        /// Takes the token by ref because the reply can carry a replacement; the returned User
        /// comes straight from the response body and is null when the reply body lacks it.
        /// </summary>
        public User GetAuthenticatedUser(ref OTAuthentication OTAuthentication)
        {
            var retVal = ((MemberService)this).GetAuthenticatedUser(new GetAuthenticatedUserRequest { OTAuthentication = OTAuthentication });
            // Example: sent token A, reply header B gives B; a reply with no header leaves A in
            // place, so a missing header never turns the ref into null.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetAuthenticatedUserResult;
        }

        GetMemberByIdResponse MemberService.GetMemberById(GetMemberByIdRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetMemberById(request));
        }

        public Member GetMemberById(ref OTAuthentication OTAuthentication, long memberID)
        {
            var retVal = ((MemberService)this).GetMemberById(new GetMemberByIdRequest { OTAuthentication = OTAuthentication, memberID = memberID });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetMemberByIdResult;
        }

        GetSearchResultsResponse MemberService.GetSearchResults(GetSearchResultsRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetSearchResults(request));
        }

        public MemberSearchResults GetSearchResults(ref OTAuthentication OTAuthentication, PageHandle pageHandle)
        {
            var retVal = ((MemberService)this).GetSearchResults(new GetSearchResultsRequest { OTAuthentication = OTAuthentication, pageHandle = pageHandle });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetSearchResultsResult;
        }

        ListMembersResponse MemberService.ListMembers(ListMembersRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ListMembers(request));
        }

        public Member[] ListMembers(ref OTAuthentication OTAuthentication, long groupID)
        {
            var retVal = ((MemberService)this).ListMembers(new ListMembersRequest { OTAuthentication = OTAuthentication, groupID = groupID });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.ListMembersResult;
        }

        SearchForMembersResponse MemberService.SearchForMembers(SearchForMembersRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.SearchForMembers(request));
        }

        /// <summary>
        /// Returns only a PageHandle, not members; hand it to GetSearchResults to read the matching
        /// members.
        /// </summary>
        public PageHandle SearchForMembers(ref OTAuthentication OTAuthentication, MemberSearchOptions options)
        {
            var retVal = ((MemberService)this).SearchForMembers(new SearchForMembersRequest { OTAuthentication = OTAuthentication, options = options });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.SearchForMembersResult;
        }
    }
}
