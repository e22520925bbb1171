/*
 * Lays out the Search request: ticket, criteria, SortBy and the AscendingOrder bool, at Order 0 to
 * 3.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "Search", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SearchRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        /// <summary>
        /// xmlcriteria is a plain string, so any XML it holds is sent as text, not as nested
        /// elements.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string xmlcriteria;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string SortBy;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public bool AscendingOrder;
    }
}
