/*
 * Receives the LogOut reply and keeps its single result as raw XML in an XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "LogOutResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class LogOutResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement LogOutResult;
    }
}
