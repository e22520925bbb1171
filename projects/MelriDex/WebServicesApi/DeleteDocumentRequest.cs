/*
 * Shapes the DeleteDocument request body: the ticket and the path travel as two elements inside
 * one wrapper, at Order 0 then 1.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "DeleteDocument", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class DeleteDocumentRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;
    }
}
