/*
 * Receives the GetPropertySetDefinitions1 reply; the wrapper name keeps its trailing 1, and the
 * result stays an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPropertySetDefinitions1Response", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPropertySetDefinitions1Response {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetPropertySetDefinitions1Result;
    }
}
