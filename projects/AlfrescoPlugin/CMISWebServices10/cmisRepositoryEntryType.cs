using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// A repository the server offers.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public class cmisRepositoryEntryType
    {
        public string repositoryId;
    }
}
