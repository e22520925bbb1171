/*
 * Wrapped SOAP response for AuthenticateWindowsUser; its single body member holds the result as an
 * unparsed XML element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AuthenticateWindowsUserResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AuthenticateWindowsUserResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement AuthenticateWindowsUserResult;
    }
}
