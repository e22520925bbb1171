/*
 * Receives the GetDomainGroups reply; the wrapper name has to match the reply for
 * GetDomainGroupsResult to be filled.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDomainGroupsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDomainGroupsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetDomainGroupsResult;
    }
}
