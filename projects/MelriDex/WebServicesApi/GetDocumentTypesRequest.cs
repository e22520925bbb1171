/*
 * Describes the GetDocumentTypes request, which sends nothing but the authentication ticket in its
 * wrapper.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDocumentTypes", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDocumentTypesRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;
    }
}
