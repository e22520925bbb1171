/*
 * Shapes the UpdateDocumentKeywords reply; its single result element is kept as an XElement rather
 * than mapped to a type.
 */
using System.ServiceModel;

namespace WebServicesApi {

    [MessageContract(WrapperName = "UpdateDocumentKeywordsResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    internal class UpdateDocumentKeywordsResponse {

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public System.Xml.Linq.XElement UpdateDocumentKeywordsResult;
    }
}
