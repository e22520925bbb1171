/*
 * Wrapped SOAP request body for AuthenticateUser: UID, then PWD, as body elements, with no
 * authentication ticket member.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AuthenticateUser", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AuthenticateUserRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string UID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string PWD;
    }
}
