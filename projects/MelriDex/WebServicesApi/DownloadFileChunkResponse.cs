/*
 * Receives the DownloadFileChunk reply, exposing its result only as one XElement that the caller
 * must read.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "DownloadFileChunkResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class DownloadFileChunkResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement DownloadFileChunkResult;
    }
}
