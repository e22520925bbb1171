/*
 * Wrapped SOAP response for AuthenticateWithTrustedPassword; its single body member holds the
 * server's result as an unparsed XML element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AuthenticateWithTrustedPasswordResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AuthenticateWithTrustedPasswordResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement AuthenticateWithTrustedPasswordResult;
    }
}
