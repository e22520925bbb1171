/*
 * Describes the GetPreviousSearchPage request, with the same ticket and five-flag layout as
 * GetNextSearchPageRequest and no criteria or page number of its own.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPreviousSearchPage", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPreviousSearchPageRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        /// <summary>
        /// The flags sit at Order 1 to 5 behind the ticket; unset ones are sent as false, and their
        /// element names keep the field casing.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public bool withOwner;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public bool withPropertySets;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public bool withrules;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public bool withSecurity;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 5)]
        public bool withVersions;
    }
}
