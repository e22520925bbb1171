/*
 * Carries the DeleteDownloadHandler reply; the wrapper element name and namespace have to match
 * the reply for the result to bind.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "DeleteDownloadHandlerResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class DeleteDownloadHandlerResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement DeleteDownloadHandlerResult;
    }
}
