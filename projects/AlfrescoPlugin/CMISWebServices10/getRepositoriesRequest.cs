using System.ServiceModel;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// The getRepositories request (a message contract, as its answer is one).
    /// </summary>
    [MessageContract(WrapperName = "getRepositories", WrapperNamespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", IsWrapped = true)]
    public class getRepositoriesRequest
    {
        [MessageBodyMember(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", Order = 0)]
        public cmisExtensionType extension;
    }
}
