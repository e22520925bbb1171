/*
 * Contract for the CMIS navigation service, used to list a folder's children.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// CMIS 1.0 navigation service.
    /// </summary>
    [ServiceContract(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public interface NavigationServicePort
    {
        /// <summary>
        /// Action is empty and ReplyAction is "*", so requests carry no specific action and any
        /// reply action is accepted; XmlSerializer reads the reply's objects element.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "objects")]
        cmisObjectInFolderListType getChildren(string repositoryId, string folderId, string filter, string orderBy, bool? includeAllowableActions, enumIncludeRelationships? includeRelationships,
            string renditionFilter, bool? includePathSegment, [XmlElement(DataType = "integer")] string maxItems, [XmlElement(DataType = "integer")] string skipCount, cmisExtensionType extension);
    }
}
