/*
 * Receives the PublishDocument reply, leaving its result as an XElement that the caller reads and
 * interprets.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "PublishDocumentResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class PublishDocumentResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement PublishDocumentResult;
    }
}
