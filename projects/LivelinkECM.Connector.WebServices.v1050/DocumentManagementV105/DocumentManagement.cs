/*
 * WCF service contract for the node, version and category operations that DocumentManagementClient
 * implements. Each operation takes one message-contract request and returns one message-contract
 * response, so those classes, not the method signatures, decide which parts go in headers and
 * which in the body. Every operation uses the XmlSerializer formatter, which is why the metadata
 * types carry XmlSerializer attributes. Each Action is the contract namespace followed by the
 * operation name, and every ReplyAction is a wildcard.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:DocMan.service.livelink.alravia.com")]
    internal interface DocumentManagement
    {
        /// <summary>
        /// ReplyAction "*" accepts a reply with any action for this operation rather than checking
        /// for one specific value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/AddMajorVersionContext", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddMajorVersionContextResponse AddMajorVersionContext(AddMajorVersionContextRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/AddVersionContext", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AddVersionContextResponse AddVersionContext(AddVersionContextRequest request);

        /// <summary>
        /// Returns a string result rather than a Node, unlike CreateFolder and CreateNode.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/CreateDocumentContext", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateDocumentContextResponse CreateDocumentContext(CreateDocumentContextRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/CreateFolder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateFolderResponse CreateFolder(CreateFolderRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/CreateNode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateNodeResponse CreateNode(CreateNodeRequest request);

        /// <summary>
        /// The DeleteNode response carries no body, only the token header.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/DeleteNode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteNodeResponse DeleteNode(DeleteNodeRequest request);

        /// <summary>
        /// Takes a type string and a key string and returns an AttributeGroup.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/GetAttributeGroupTemplate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAttributeGroupTemplateResponse GetAttributeGroupTemplate(GetAttributeGroupTemplateRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/GetCategoryDefinition", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCategoryDefinitionResponse GetCategoryDefinition(GetCategoryDefinitionRequest request);

        /// <summary>
        /// GetNode and GetNodeByName both return a Node; the first looks the node up by ID, the
        /// second by parent ID plus name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/GetNode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetNodeResponse GetNode(GetNodeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/GetNodeByName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetNodeByNameResponse GetNodeByName(GetNodeByNameRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/GetNodeTemplate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetNodeTemplateResponse GetNodeTemplate(GetNodeTemplateRequest request);

        /// <summary>
        /// GetRootNode selects by a rootType string rather than by an ID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/GetRootNode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRootNodeResponse GetRootNode(GetRootNodeRequest request);

        /// <summary>
        /// Takes a node ID and a version number and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/GetVersionContentsContext", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetVersionContentsContextResponse GetVersionContentsContext(GetVersionContentsContextRequest request);

        /// <summary>
        /// Returns an array of Node for a parent ID, with a partialData flag in the request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/ListNodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ListNodesResponse ListNodes(ListNodesRequest request);

        /// <summary>
        /// In the client wrapper, UpdateNode, like DeleteNode, gives back no result value, only a
        /// token.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="urn:DocMan.service.livelink.alravia.com/UpdateNode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateNodeResponse UpdateNode(UpdateNodeRequest request);
    }
}
