/*
 * Describes the SetDocumentImportance request: ticket, then Importance as a short, then path;
 * Importance can only carry values from -32768 to 32767.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SetDocumentImportance", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SetDocumentImportanceRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public short Importance;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Path;
    }
}
