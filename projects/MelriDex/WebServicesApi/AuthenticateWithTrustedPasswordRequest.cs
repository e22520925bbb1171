/*
 * Wrapped SOAP request body for AuthenticateWithTrustedPassword: the trusted password and then the
 * user name to act as, with no ticket member.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AuthenticateWithTrustedPassword", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AuthenticateWithTrustedPasswordRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string TrustedPassword;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string ImpersonateUserName;
    }
}
