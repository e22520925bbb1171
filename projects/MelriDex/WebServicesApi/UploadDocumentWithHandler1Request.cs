/*
 * Builds the UploadDocumentWithHandler1 request: ticket, path, upload handler and version
 * comments, written in that Order inside one wrapper element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UploadDocumentWithHandler1", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UploadDocumentWithHandler1Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        /// <summary>
        /// Sent as a plain string, the same type the UploadHandler field of UploadFileChunkRequest
        /// has.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string UploadHandler;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string VersionComments;
    }
}
