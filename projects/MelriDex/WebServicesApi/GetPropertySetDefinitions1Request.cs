/*
 * Shapes the GetPropertySetDefinitions1 request: ticket, the DomainNameFilter string, then three
 * bool flags at Order 2 to 4.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPropertySetDefinitions1", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPropertySetDefinitions1Request {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string DomainNameFilter;

        /// <summary>
        /// AppliesToDocuments, AppliesToFolders and AppliesToUsers are value types, so each is
        /// always sent, as false when not set.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public bool AppliesToDocuments;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public bool AppliesToFolders;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
        public bool AppliesToUsers;
    }
}
