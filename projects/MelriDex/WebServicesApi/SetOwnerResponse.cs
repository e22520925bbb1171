/*
 * Receives the SetOwner reply and holds its single result as raw XML in an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "SetOwnerResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class SetOwnerResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement SetOwnerResult;
    }
}
