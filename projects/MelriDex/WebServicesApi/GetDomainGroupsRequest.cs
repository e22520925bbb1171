/*
 * Lays out the GetDomainGroups request with the same two-member layout as GetDomainFlows: ticket
 * at Order 0, DomainName at Order 1.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDomainGroups", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDomainGroupsRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string DomainName;
    }
}
