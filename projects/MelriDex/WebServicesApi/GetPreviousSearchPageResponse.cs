/*
 * Receives the GetPreviousSearchPage reply; the result is bound by wrapper name and namespace and
 * kept as an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPreviousSearchPageResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPreviousSearchPageResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetPreviousSearchPageResult;
    }
}
