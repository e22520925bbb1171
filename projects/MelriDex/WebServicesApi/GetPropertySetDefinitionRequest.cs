/*
 * Defines the GetPropertySetDefinition request, sending the ticket and then the PropertySetName
 * string as ordered elements in the wrapper.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPropertySetDefinition", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPropertySetDefinitionRequest {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string AuthenticationTicket;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string PropertySetName;
    }
}
