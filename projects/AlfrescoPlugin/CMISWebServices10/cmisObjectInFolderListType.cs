using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// One page of a folder's children.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public class cmisObjectInFolderListType
    {
        [XmlElement("objects")]
        public cmisObjectInFolderType[] objects;

        public bool hasMoreItems;
    }
}
