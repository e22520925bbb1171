/*
 * Builds the UpdateDocumentType request: the ticket, the numeric document type id and the path, in
 * that body order.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UpdateDocumentType", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UpdateDocumentTypeRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        /// <summary>
        /// The only field here that is not a string; it is written as an integer element.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public int DocumentTypeID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Path;
    }
}
