/*
 * Receives the GetDomains reply, keeping the result as one untyped XElement rather than typed
 * members.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDomainsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDomainsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetDomainsResult;
    }
}
