using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// The version state a new document is created in.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public enum enumVersioningState
    {
        none,
        checkedout,
        minor,
        major
    }
}
