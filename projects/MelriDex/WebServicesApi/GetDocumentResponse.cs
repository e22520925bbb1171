/*
 * Receives the GetDocument reply, holding its result as one XElement rather than typed fields.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDocumentResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDocumentResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetDocumentResult;
    }
}
