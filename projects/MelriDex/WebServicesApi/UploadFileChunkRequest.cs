/*
 * Builds the UploadFileChunk request: ticket, ChunkHEXCRC text, the chunk's bytes, the LastChunk
 * flag and the upload handler string, in that body order.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UploadFileChunk", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UploadFileChunkRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string ChunkHEXCRC;

        /// <summary>
        /// The bytes travel as base64 text, so the body carries four characters for every three
        /// bytes: a 3000-byte chunk becomes 4000 characters.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public byte[] FileChunk;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public bool LastChunk;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public string UploadHandler;
    }
}
