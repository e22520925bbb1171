/*
 * Builds the UnLock request body: one wrapper element holding the ticket, the force flag and the
 * path, serialized in that Order.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UnLock", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UnLockRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public bool force;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Path;
    }
}
