using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// An access control list; the plugin sends none, so no entries are modelled.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class cmisAccessControlListType
    {
    }
}
