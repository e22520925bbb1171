/*
 * Describes the GetDomains request, whose body carries only the authentication ticket and no
 * domain name.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDomains", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDomainsRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;
    }
}
