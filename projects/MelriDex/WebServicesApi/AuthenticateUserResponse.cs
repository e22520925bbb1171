/*
 * Wrapped SOAP response for AuthenticateUser; its single body member holds the result as an
 * unparsed XML element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AuthenticateUserResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AuthenticateUserResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement AuthenticateUserResult;
    }
}
