/*
 * Defines the Lock request, sending the ticket and the target path as two ordered string elements
 * in the Lock wrapper.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "Lock", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class LockRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;
    }
}
