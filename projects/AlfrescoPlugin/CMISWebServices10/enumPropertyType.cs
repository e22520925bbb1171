using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// The data type of a property.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public enum enumPropertyType
    {
        boolean,
        id,
        integer,
        datetime,
        @decimal,
        html,
        @string,
        uri
    }
}
