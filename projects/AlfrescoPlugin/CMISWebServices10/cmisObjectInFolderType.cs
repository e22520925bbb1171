using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// A child of a folder.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public class cmisObjectInFolderType
    {
        public cmisObjectType @object;
    }
}
