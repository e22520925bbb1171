/*
 * Holds the DeleteDocument reply, whose single body member is kept as an XElement rather than
 * mapped to typed fields.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "DeleteDocumentResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class DeleteDocumentResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement DeleteDocumentResult;
    }
}
