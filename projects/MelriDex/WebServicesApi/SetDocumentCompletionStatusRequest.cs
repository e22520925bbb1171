/*
 * Shapes the SetDocumentCompletionStatus request: ticket, CompletionDate, path and
 * PercentComplete, written in that Order.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SetDocumentCompletionStatus", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SetDocumentCompletionStatusRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        /// <summary>
        /// A DateTime left unset is DateTime.MinValue, and that value is still sent, since it is a
        /// value-type member.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public System.DateTime CompletionDate;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Path;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public int PercentComplete;
    }
}
