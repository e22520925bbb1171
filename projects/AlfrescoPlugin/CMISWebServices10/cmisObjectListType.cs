/*
 * A page of query results: objects appear as repeated objects elements, and hasMoreItems tells
 * whether further pages exist.
 */
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// One page of objects.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public class cmisObjectListType
    {
        [XmlElement("objects")]
        public cmisObjectType[] objects;

        public bool hasMoreItems;
    }
}
