/*
 * Receives the GetDomainFlows reply, exposing the result as an XElement that is bound by wrapper
 * name and namespace.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDomainFlowsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDomainFlowsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetDomainFlowsResult;
    }
}
