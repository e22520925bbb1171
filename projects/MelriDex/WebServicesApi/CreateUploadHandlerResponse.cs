/*
 * Defines the wrapped CreateUploadHandlerResponse body; its one member carries the result as raw
 * XML that callers read themselves.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "CreateUploadHandlerResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class CreateUploadHandlerResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement CreateUploadHandlerResult;
    }
}
