/*
 * Shapes the SubmitDocumentToFlow1 reply: the wrapper element's single child is kept as raw XML
 * for the caller to read.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SubmitDocumentToFlow1Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SubmitDocumentToFlow1Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement SubmitDocumentToFlow1Result;
    }
}
