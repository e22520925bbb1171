/*
 * Receives the GetDomain reply and leaves its single result as an XElement for the caller.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDomainResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDomainResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetDomainResult;
    }
}
