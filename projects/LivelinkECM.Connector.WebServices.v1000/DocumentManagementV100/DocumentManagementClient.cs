/*
 * Client for the document management service, with each operation implemented twice. The explicit
 * DocumentManagement member sends a message contract through Channel inside
 * Common.ServiceCall.Run. The public member takes a ref OTAuthentication, builds that request from
 * plain arguments, calls the explicit member through a cast, copies back the reply's token and
 * unwraps the result. The caller's token variable is the only state carried between calls; the
 * class keeps none of its own.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100
{
    /// <summary>
    /// Reads and writes nodes, versions and categories; file content goes through the content service.
    /// A reply without a token header keeps the token the call was made with (Mono's XmlSerializer formatter
    /// reads no reply headers).
    /// </summary>
    internal class DocumentManagementClient : System.ServiceModel.ClientBase<DocumentManagement>, DocumentManagement
    {
        /// <summary>
        /// Binding and address go to ClientBase unchanged; with no fields here, the caller must
        /// hold the token and pass it by ref to each call.
        /// </summary>
        public DocumentManagementClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// Explicit implementation: it is reachable only through a DocumentManagement reference,
        /// which is why the public overloads cast this before calling it.
        /// </summary>
        AddMajorVersionContextResponse DocumentManagement.AddMajorVersionContext(AddMajorVersionContextRequest request)
        {
            // The channel call runs inside a lambda handed to Common.ServiceCall.Run, and whatever
            // Run returns is returned unchanged.
            return Common.ServiceCall.Run(() => Channel.AddMajorVersionContext(request));
        }

        /// <summary>
        /// Public form: plain arguments go in and the string result comes out, with the token
        /// passed by ref so a token from the reply reaches the caller's variable.
        /// </summary>
        public string AddMajorVersionContext(ref OTAuthentication OTAuthentication, int ID, Metadata metadata)
        {
            // The cast is required because the explicit member is not visible by name on this
            // class; the argument list differs from the public overload.
            var retVal = ((DocumentManagement)this).AddMajorVersionContext(new AddMajorVersionContextRequest { OTAuthentication = OTAuthentication, ID = ID, metadata = metadata });
            // Worked case: the caller passes token A; a reply header with token B leaves the
            // variable at B, and a reply without one leaves it at A. If the call throws, this line
            // never runs and the variable keeps A.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            // The result is returned as read from the response body.
            return retVal.AddMajorVersionContextResult;
        }

        /// <summary>
        /// Same wrapper pattern as above, for the AddVersionContext action.
        /// </summary>
        AddVersionContextResponse DocumentManagement.AddVersionContext(AddVersionContextRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.AddVersionContext(request));
        }

        /// <summary>
        /// Same flow as AddMajorVersionContext; only the request and response types and the Action
        /// sent differ.
        /// </summary>
        public string AddVersionContext(ref OTAuthentication OTAuthentication, int ID, Metadata metadata)
        {
            var retVal = ((DocumentManagement)this).AddVersionContext(new AddVersionContextRequest { OTAuthentication = OTAuthentication, ID = ID, metadata = metadata });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.AddVersionContextResult;
        }

        /// <summary>
        /// Channel call for CreateDocumentContext, wrapped like the others.
        /// </summary>
        CreateDocumentContextResponse DocumentManagement.CreateDocumentContext(CreateDocumentContextRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.CreateDocumentContext(request));
        }

        /// <summary>
        /// The six arguments map one to one onto the request's header and its five body fields.
        /// </summary>
        public string CreateDocumentContext(ref OTAuthentication OTAuthentication, int parentID, string name, string comment, bool advVersionControl, Metadata metadata)
        {
            var retVal = ((DocumentManagement)this).CreateDocumentContext(new CreateDocumentContextRequest { OTAuthentication = OTAuthentication, parentID = parentID, name = name, comment = comment, advVersionControl = advVersionControl, metadata = metadata });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.CreateDocumentContextResult;
        }

        CreateFolderResponse DocumentManagement.CreateFolder(CreateFolderRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.CreateFolder(request));
        }

        /// <summary>
        /// Returns the reply's Node instead of a string; the token is refreshed first, as in the
        /// other methods.
        /// </summary>
        public Node CreateFolder(ref OTAuthentication OTAuthentication, int parentID, string name, string comment, Metadata metadata)
        {
            var retVal = ((DocumentManagement)this).CreateFolder(new CreateFolderRequest { OTAuthentication = OTAuthentication, parentID = parentID, name = name, comment = comment, metadata = metadata });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.CreateFolderResult;
        }

        CreateNodeResponse DocumentManagement.CreateNode(CreateNodeRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.CreateNode(request));
        }

        /// <summary>
        /// The caller builds the whole Node, and it is sent in the body as given.
        /// </summary>
        public Node CreateNode(ref OTAuthentication OTAuthentication, Node node)
        {
            var retVal = ((DocumentManagement)this).CreateNode(new CreateNodeRequest { OTAuthentication = OTAuthentication, node = node });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.CreateNodeResult;
        }

        DeleteNodeResponse DocumentManagement.DeleteNode(DeleteNodeRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.DeleteNode(request));
        }

        /// <summary>
        /// Void: only the token is read back from the reply.
        /// </summary>
        public void DeleteNode(ref OTAuthentication OTAuthentication, int ID)
        {
            var retVal = ((DocumentManagement)this).DeleteNode(new DeleteNodeRequest { OTAuthentication = OTAuthentication, ID = ID });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
        }

        GetAttributeGroupTemplateResponse DocumentManagement.GetAttributeGroupTemplate(GetAttributeGroupTemplateRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetAttributeGroupTemplate(request));
        }

        /// <summary>
        /// type and key are passed through as strings, with no checks in this class.
        /// </summary>
        public AttributeGroup GetAttributeGroupTemplate(ref OTAuthentication OTAuthentication, string type, string key)
        {
            var retVal = ((DocumentManagement)this).GetAttributeGroupTemplate(new GetAttributeGroupTemplateRequest { OTAuthentication = OTAuthentication, type = type, key = key });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetAttributeGroupTemplateResult;
        }

        GetCategoryDefinitionResponse DocumentManagement.GetCategoryDefinition(GetCategoryDefinitionRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetCategoryDefinition(request));
        }

        /// <summary>
        /// The definition's Attributes hold Attribute subclasses, chosen by XmlSerializer from the
        /// reply.
        /// </summary>
        public AttributeGroupDefinition GetCategoryDefinition(ref OTAuthentication OTAuthentication, int ID)
        {
            var retVal = ((DocumentManagement)this).GetCategoryDefinition(new GetCategoryDefinitionRequest { OTAuthentication = OTAuthentication, ID = ID });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetCategoryDefinitionResult;
        }

        GetNodeResponse DocumentManagement.GetNode(GetNodeRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetNode(request));
        }

        /// <summary>
        /// Looks a node up by int ID and hands back the reply's Node as read.
        /// </summary>
        public Node GetNode(ref OTAuthentication OTAuthentication, int ID)
        {
            var retVal = ((DocumentManagement)this).GetNode(new GetNodeRequest { OTAuthentication = OTAuthentication, ID = ID });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetNodeResult;
        }

        GetNodeByNameResponse DocumentManagement.GetNodeByName(GetNodeByNameRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetNodeByName(request));
        }

        /// <summary>
        /// Sends parentID and name together; how names are matched is left to the service.
        /// </summary>
        public Node GetNodeByName(ref OTAuthentication OTAuthentication, int parentID, string name)
        {
            var retVal = ((DocumentManagement)this).GetNodeByName(new GetNodeByNameRequest { OTAuthentication = OTAuthentication, parentID = parentID, name = name });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetNodeByNameResult;
        }

        GetNodeTemplateResponse DocumentManagement.GetNodeTemplate(GetNodeTemplateRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetNodeTemplate(request));
        }

        /// <summary>
        /// Returns the reply's Node for the given parentID and type string.
        /// </summary>
        public Node GetNodeTemplate(ref OTAuthentication OTAuthentication, int parentID, string type)
        {
            var retVal = ((DocumentManagement)this).GetNodeTemplate(new GetNodeTemplateRequest { OTAuthentication = OTAuthentication, parentID = parentID, type = type });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetNodeTemplateResult;
        }

        GetRootNodeResponse DocumentManagement.GetRootNode(GetRootNodeRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetRootNode(request));
        }

        /// <summary>
        /// rootType is passed through as a string, with no check here.
        /// </summary>
        public Node GetRootNode(ref OTAuthentication OTAuthentication, string rootType)
        {
            var retVal = ((DocumentManagement)this).GetRootNode(new GetRootNodeRequest { OTAuthentication = OTAuthentication, rootType = rootType });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetRootNodeResult;
        }

        GetVersionContentsContextResponse DocumentManagement.GetVersionContentsContext(GetVersionContentsContextRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.GetVersionContentsContext(request));
        }

        /// <summary>
        /// ID and versionNum are both sent as ints, and the string result is returned unchanged.
        /// </summary>
        public string GetVersionContentsContext(ref OTAuthentication OTAuthentication, int ID, int versionNum)
        {
            var retVal = ((DocumentManagement)this).GetVersionContentsContext(new GetVersionContentsContextRequest { OTAuthentication = OTAuthentication, ID = ID, versionNum = versionNum });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.GetVersionContentsContextResult;
        }

        ListNodesResponse DocumentManagement.ListNodes(ListNodesRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.ListNodes(request));
        }

        /// <summary>
        /// partialData is forwarded as a bool, and the Node array is returned as read from the
        /// reply.
        /// </summary>
        public Node[] ListNodes(ref OTAuthentication OTAuthentication, int parentID, bool partialData)
        {
            var retVal = ((DocumentManagement)this).ListNodes(new ListNodesRequest { OTAuthentication = OTAuthentication, parentID = parentID, partialData = partialData });
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
            return retVal.ListNodesResult;
        }

        UpdateNodeResponse DocumentManagement.UpdateNode(UpdateNodeRequest request)
        {
            return Common.ServiceCall.Run(() => Channel.UpdateNode(request));
        }

        /// <summary>
        /// Void like DeleteNode: the whole Node goes in the body, and only the token comes back.
        /// </summary>
        public void UpdateNode(ref OTAuthentication OTAuthentication, Node node)
        {
            var retVal = ((DocumentManagement)this).UpdateNode(new UpdateNodeRequest { OTAuthentication = OTAuthentication, node = node });
            // This token update is the only output of the call.
            OTAuthentication = retVal.OTAuthentication ?? OTAuthentication;
        }
    }
}
