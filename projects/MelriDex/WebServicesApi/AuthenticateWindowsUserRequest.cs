/*
 * Wrapped SOAP request for AuthenticateWindowsUser; its body is only the empty wrapper element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AuthenticateWindowsUser", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AuthenticateWindowsUserRequest {
    }
}
