/*
 * Receives the GetPublishingRequirements reply and keeps its single result as untyped XML inside
 * an XElement for the caller.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "GetPublishingRequirementsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class GetPublishingRequirementsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement GetPublishingRequirementsResult;
    }
}
