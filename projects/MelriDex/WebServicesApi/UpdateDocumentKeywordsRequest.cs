/*
 * Builds the UpdateDocumentKeywords request: the ticket, the keywords as one string and the path,
 * written inside the wrapper in Order 0, 1 and 2.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UpdateDocumentKeywords", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UpdateDocumentKeywordsRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Keywords;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Path;
    }
}
