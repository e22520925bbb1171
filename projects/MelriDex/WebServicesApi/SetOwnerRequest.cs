/*
 * Defines the SetOwner request: ticket, the ApplytoTree bool, NewOwnerUserName and path, at Order
 * 0 to 3.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SetOwner", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SetOwnerRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        /// <summary>
        /// ApplytoTree is a bool, so if not set it is sent as false; its element name keeps this
        /// exact casing.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public bool ApplytoTree;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public string NewOwnerUserName;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
        public string Path;
    }
}
