/*
 * Shapes the UploadFileChunk reply; its one result element comes back raw as an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UploadFileChunkResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UploadFileChunkResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UploadFileChunkResult;
    }
}
