/*
 * Wrapped SOAP response for AddPropertySetRow; its single body member holds the result as an
 * unparsed XML element.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "AddPropertySetRowResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class AddPropertySetRowResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement AddPropertySetRowResult;
    }
}
