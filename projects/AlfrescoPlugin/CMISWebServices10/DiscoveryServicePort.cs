using System.ServiceModel;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// CMIS 1.0 discovery service. The plugin opens a client for it but calls nothing; a contract needs one operation.
    /// </summary>
    [ServiceContract(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public interface DiscoveryServicePort
    {
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "objects")]
        cmisObjectListType query(string repositoryId, string statement, bool? searchAllVersions, bool? includeAllowableActions, enumIncludeRelationships? includeRelationships,
            string renditionFilter, string maxItems, string skipCount, cmisExtensionType extension);
    }
}
