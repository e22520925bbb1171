using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// A policy type: the repository lists its aspects as these.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class cmisTypePolicyDefinitionType : cmisTypeDefinitionType
    {
    }
}
