/*
 * Wrapped SOAP request body for AddDocumentComment: the authentication ticket, the document path
 * and the comment text, written as elements in that order under the operation's wrapper element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AddDocumentComment", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AddDocumentCommentRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string DocumentPath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string CommentText;
    }
}
