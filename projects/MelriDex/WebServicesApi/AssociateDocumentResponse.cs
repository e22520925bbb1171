/*
 * Wrapped SOAP response for AssociateDocument; its single body member holds the result as an
 * unparsed XML element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AssociateDocumentResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AssociateDocumentResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement AssociateDocumentResult;
    }
}
