/*
 * Receives the GetDownloadHandler reply, exposing the result only as an XElement that the caller
 * must read.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDownloadHandlerResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDownloadHandlerResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetDownloadHandlerResult;
    }
}
