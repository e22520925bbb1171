/*
 * Receives the GetDocumentTypes reply; its one body member holds the result as raw XML for the
 * caller.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetDocumentTypesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetDocumentTypesResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetDocumentTypesResult;
    }
}
