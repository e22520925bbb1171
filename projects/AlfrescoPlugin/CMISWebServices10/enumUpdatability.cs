using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// When a property can be set.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public enum enumUpdatability
    {
        @readonly,
        readwrite,
        whencheckedout,
        oncreate
    }
}
