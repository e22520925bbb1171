/*
 * Receives the GetFavorites reply and holds its single result as raw XML in an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetFavoritesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetFavoritesResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetFavoritesResult;
    }
}
