/*
 * Shapes the PublishDocument request: ticket, DocumentPath and the VersionNumber int, in Order; an
 * unset VersionNumber is sent as 0.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "PublishDocument", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class PublishDocumentRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string DocumentPath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public int VersionNumber;
    }
}
