/*
 * Receives the GetFolderFlows reply, leaving its single result as an XElement that callers parse
 * themselves.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetFolderFlowsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetFolderFlowsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetFolderFlowsResult;
    }
}
