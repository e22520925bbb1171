/*
 * Receives the GetPropertySetFieldOptions reply, exposing its result only as an XElement that
 * callers must parse.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPropertySetFieldOptionsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPropertySetFieldOptionsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetPropertySetFieldOptionsResult;
    }
}
