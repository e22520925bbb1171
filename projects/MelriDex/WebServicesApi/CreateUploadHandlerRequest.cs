/*
 * Builds the wrapped CreateUploadHandler request body, whose two members are written in Order
 * sequence: the ticket first, then the chunk size.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "CreateUploadHandler", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class CreateUploadHandlerRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public int PreferedChunkSize;
    }
}
