/*
 * Defines the GetCoWorkers request, whose body holds only the authentication ticket inside the
 * wrapper.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetCoWorkers", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetCoWorkersRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;
    }
}
