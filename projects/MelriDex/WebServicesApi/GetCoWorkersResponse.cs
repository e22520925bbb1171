/*
 * Receives the GetCoWorkers reply and keeps its single result as untyped XML in an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetCoWorkersResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetCoWorkersResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetCoWorkersResult;
    }
}
