/*
 * Receives the GetFoldersAndDocuments reply; its single result stays an XElement, so no typed
 * folder or document objects are built here.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetFoldersAndDocumentsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetFoldersAndDocumentsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetFoldersAndDocumentsResult;
    }
}
