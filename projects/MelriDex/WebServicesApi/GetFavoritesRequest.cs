/*
 * Shapes the GetFavorites request: the ticket followed by five bool flags, each written as its own
 * element at Order 1 to 5.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetFavorites", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetFavoritesRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public bool withOwner;

        /// <summary>
        /// Element names follow the field names exactly, so renaming or recasing withpropertysets,
        /// withrules or withsecurity changes the elements sent.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public bool withpropertysets;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public bool withrules;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public bool withsecurity;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 5)]
        public bool withVersions;
    }
}
