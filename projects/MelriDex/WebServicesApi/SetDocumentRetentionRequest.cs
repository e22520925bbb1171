/*
 * Shapes the SetDocumentRetention request: ticket, path, the RetainUntil date and the
 * RetentionStatus short, at Order 0 to 3.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SetDocumentRetention", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SetDocumentRetentionRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        /// <summary>
        /// Left unset, RetainUntil is DateTime.MinValue and RetentionStatus is 0, and both are
        /// still sent.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public System.DateTime RetainUntil;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public short RetentionStatus;
    }
}
