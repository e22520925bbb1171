/*
 * Shapes the UpdateDocumentProperties1 reply; the result element reaches the caller as raw XML in
 * an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UpdateDocumentProperties1Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UpdateDocumentProperties1Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UpdateDocumentProperties1Result;
    }
}
