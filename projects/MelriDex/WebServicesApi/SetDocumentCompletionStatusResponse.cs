/*
 * Receives the SetDocumentCompletionStatus reply, holding its single result as an XElement rather
 * than typed fields for the caller.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SetDocumentCompletionStatusResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SetDocumentCompletionStatusResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement SetDocumentCompletionStatusResult;
    }
}
