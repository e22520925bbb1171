/*
 * Shapes the UnLock reply, whose only body child is handed back unparsed as an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UnLockResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UnLockResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UnLockResult;
    }
}
