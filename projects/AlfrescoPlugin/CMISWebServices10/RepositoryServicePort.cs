/*
 * Contract for the CMIS repository service: listing repositories, reading one repository's
 * description, and reading type hierarchies.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// CMIS 1.0 repository service: document/literal, each call wrapped in an element of the messaging namespace.
    /// </summary>
    [ServiceContract(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public interface RepositoryServicePort
    {
        /// <summary>
        /// Takes and returns message contracts, so the request and reply wrappers come from
        /// getRepositoriesRequest and getRepositoriesResponse rather than from the operation name.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getRepositoriesResponse getRepositories(getRepositoriesRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "repositoryInfo")]
        cmisRepositoryInfoType getRepositoryInfo(string repositoryId, cmisExtensionType extension);

        /// <summary>
        /// Uses the same message-contract form as getRepositories.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        getTypeDescendantsResponse getTypeDescendants(getTypeDescendantsRequest request);
    }
}
