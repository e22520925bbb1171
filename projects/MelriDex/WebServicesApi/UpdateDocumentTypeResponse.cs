/*
 * Shapes the UpdateDocumentType reply; its single body member is the result element as an
 * XElement.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UpdateDocumentTypeResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UpdateDocumentTypeResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UpdateDocumentTypeResult;
    }
}
