/*
 * Receives the DeleteUploadHandler reply, leaving its single result as an XElement for the caller
 * to interpret.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "DeleteUploadHandlerResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class DeleteUploadHandlerResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement DeleteUploadHandlerResult;
    }
}
