using System.ServiceModel;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// CMIS 1.0 policy service. The plugin opens a client for it but calls nothing; a contract needs one operation.
    /// </summary>
    [ServiceContract(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public interface PolicyServicePort
    {
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        void applyPolicy(string repositoryId, string policyId, string objectId, ref cmisExtensionType extension);
    }
}
