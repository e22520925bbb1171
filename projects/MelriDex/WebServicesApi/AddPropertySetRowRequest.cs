/*
 * Wrapped SOAP request body for AddPropertySetRow: the authentication ticket, a path and the
 * xmlpset string, written as elements in that order under the operation's wrapper.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AddPropertySetRow", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AddPropertySetRowRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Path;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string xmlpset;
    }
}
