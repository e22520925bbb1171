/*
 * Receives the Lock reply, holding the result as one XElement rather than a typed value.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "LockResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class LockResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement LockResult;
    }
}
