/*
 * Receives the DocumentExists reply; the answer arrives as XML in an XElement, not as a bool, so
 * callers parse it.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "DocumentExistsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class DocumentExistsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement DocumentExistsResult;
    }
}
