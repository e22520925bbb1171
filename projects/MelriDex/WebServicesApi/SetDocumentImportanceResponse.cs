/*
 * Receives the SetDocumentImportance reply and keeps its single result as untyped XML in an
 * XElement for callers.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SetDocumentImportanceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SetDocumentImportanceResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement SetDocumentImportanceResult;
    }
}
