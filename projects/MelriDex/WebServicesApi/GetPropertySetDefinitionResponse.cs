/*
 * Receives the GetPropertySetDefinition reply and keeps its single result as raw XML in an
 * XElement for the caller.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPropertySetDefinitionResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPropertySetDefinitionResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetPropertySetDefinitionResult;
    }
}
