/*
 * Receives the SetDocumentRetention reply, exposing its result only as an XElement for the caller
 * to read.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SetDocumentRetentionResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SetDocumentRetentionResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement SetDocumentRetentionResult;
    }
}
