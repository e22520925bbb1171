/*
 * Shapes the UploadDocumentWithHandler1 reply; the result comes back as an unparsed XElement for
 * the caller to read.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UploadDocumentWithHandler1Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UploadDocumentWithHandler1Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadDocumentWithHandler1Result;
    }
}
