/*
 * Receives the GetFolder reply, keeping its one result as untyped XML in an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetFolderResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetFolderResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetFolderResult;
    }
}
