/*
 * Receives the GetNextSearchPage reply, holding its result as one XElement that the caller must
 * read.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetNextSearchPageResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetNextSearchPageResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetNextSearchPageResult;
    }
}
