/*
 * Describes the LogOut request, whose body contains only the authentication ticket in its wrapper.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "LogOut", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class LogOutRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;
    }
}
