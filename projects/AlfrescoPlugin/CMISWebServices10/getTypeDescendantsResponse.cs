using System.ServiceModel;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// The getTypeDescendants answer: one types element a direct sub-type, each holding its own.
    /// </summary>
    [MessageContract(WrapperName = "getTypeDescendantsResponse", WrapperNamespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", IsWrapped = true)]
    public class getTypeDescendantsResponse
    {
        [MessageBodyMember(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", Order = 0)]
        [XmlElement("types")]
        public cmisTypeContainer[] types;
    }
}
