/*
 * Wrapped SOAP request body for AssociateDocument: the ticket, the path of the item to associate
 * with, the numeric association type and the document's path. The Order values fix the sequence of
 * the body elements.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AssociateDocument", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AssociateDocumentRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string AssociateWith_ItemPath;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public int AssociationTypeID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string DocumentPath;
    }
}
