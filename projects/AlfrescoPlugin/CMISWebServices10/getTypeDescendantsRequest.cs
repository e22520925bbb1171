/*
 * Request wrapper of getTypeDescendants, whose Order values fix the element sequence inside the
 * getTypeDescendants element; changing an Order moves that element.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// The getTypeDescendants request (a message contract, as its answer is one); depth -1 asks for all levels.
    /// </summary>
    [MessageContract(WrapperName = "getTypeDescendants", WrapperNamespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", IsWrapped = true)]
    public class getTypeDescendantsRequest
    {
        [MessageBodyMember(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", Order = 0)]
        public string repositoryId;

        /// <summary>
        /// typeId names the type whose sub-types are returned.
        /// </summary>
        [MessageBodyMember(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", Order = 1)]
        public string typeId;

        /// <summary>
        /// Integer text typed as xs:integer; for example "1" returns only the direct sub-types.
        /// </summary>
        [MessageBodyMember(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", Order = 2)]
        [XmlElement(DataType = "integer")]
        public string depth;

        /// <summary>
        /// Asks the server to include each type's property definitions.
        /// </summary>
        [MessageBodyMember(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", Order = 3)]
        public bool? includePropertyDefinitions;

        [MessageBodyMember(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/", Order = 4)]
        public cmisExtensionType extension;
    }
}
