/*
 * Shapes a DownloadFileChunk request: ticket, handler string, then ChunkSize and StartOffset, in
 * that Order.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "DownloadFileChunk", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class DownloadFileChunkRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string DownloadHandler;

        /// <summary>
        /// Both ints default to 0, so an unset size or offset is still sent as 0.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public int ChunkSize;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public int StartOffset;
    }
}
