using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// A type and, when the depth asked for reaches them, its sub-types.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public class cmisTypeContainer
    {
        public cmisTypeDefinitionType type;

        [XmlElement("children")]
        public cmisTypeContainer[] children;
    }
}
