/*
 * Shapes the UnpublishDocument reply; the result element arrives as raw XML, left for the caller
 * to interpret.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UnpublishDocumentResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UnpublishDocumentResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UnpublishDocumentResult;
    }
}
