/*
 * Contract for the CMIS object service: creating a document with its content, reading an object's
 * properties, and fetching a document's content stream.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// CMIS 1.0 object service.
    /// </summary>
    [ServiceContract(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public interface ObjectServicePort
    {
        /// <summary>
        /// The new object's id is read from the reply's objectId element; extension is ref, so the
        /// reply's extension elements come back in the caller's variable.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "objectId")]
        string createDocument(string repositoryId, cmisPropertiesType properties, string folderId, cmisContentStreamType contentStream, enumVersioningState? versioningState,
            [XmlElement("policies")] string[] policies, cmisAccessControlListType addACEs, cmisAccessControlListType removeACEs, ref cmisExtensionType extension);

        /// <summary>
        /// The reply's object element becomes the cmisObjectType, of which only properties is
        /// modelled.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "object")]
        cmisObjectType getObject(string repositoryId, string objectId, string filter, bool? includeAllowableActions, enumIncludeRelationships? includeRelationships,
            string renditionFilter, bool? includePolicyIds, bool? includeACL, cmisExtensionType extension);

        /// <summary>
        /// offset and length are integer text typed as xs:integer; streamId picks one of an
        /// object's streams.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "contentStream")]
        cmisContentStreamType getContentStream(string repositoryId, string objectId, string streamId, [XmlElement(DataType = "integer")] string offset,
            [XmlElement(DataType = "integer")] string length, cmisExtensionType extension);
    }
}
