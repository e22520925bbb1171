/*
 * Shapes the SubmitDocumentToFlow1 request: five strings in Order, namely the ticket, FlowDefID,
 * path, StepGroupIDs and StepPlayerIDs.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SubmitDocumentToFlow1", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SubmitDocumentToFlow1Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string FlowDefID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string Path;

        /// <summary>
        /// StepGroupIDs and StepPlayerIDs are each one string, sent as text in a single element,
        /// not as repeated elements.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string StepGroupIDs;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public string StepPlayerIDs;
    }
}
