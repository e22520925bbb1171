/*
 * Defines the wrapped reply body of the CreateFolder call, exposing its single result as an
 * untyped XML element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "CreateFolderResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class CreateFolderResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement CreateFolderResult;
    }
}
