using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// Which relationships to return with an object; the plugin always leaves it to the server.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public enum enumIncludeRelationships
    {
        none,
        source,
        target,
        both
    }
}
