/*
 * Wrapped SOAP response for AddDocumentComment; its single body member holds the result as an
 * unparsed XML element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AddDocumentCommentResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AddDocumentCommentResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement AddDocumentCommentResult;
    }
}
