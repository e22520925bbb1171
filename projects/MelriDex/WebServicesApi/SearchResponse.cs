/*
 * Receives the Search reply and keeps its result as one XElement for the caller to read.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SearchResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SearchResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement SearchResult;
    }
}
