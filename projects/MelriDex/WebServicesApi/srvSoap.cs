/*
 * Declares the SOAP operations a WCF channel can call on the service, each taking one wrapped
 * request message and returning one wrapped response message. Each Action is the wrapper namespace
 * followed by the operation's own name, and WCF writes it into the SOAP action header of the
 * request. The UnLock pair shows the naming: its action ends in UnLock, its request wrapper is
 * UnLock and its reply wrapper is UnLockResponse, so these names have to agree with what the
 * service expects. ReplyAction "*" lets the client accept a reply whatever action it names.
 * ConfigurationName is the contract name an endpoint in configuration would refer to.
 */
using System.ServiceModel;

namespace WebServicesApi {

    /// <summary>
    /// The web service's SOAP contract (srv.asmx): the operations the connector calls, as synchronous operations
    /// (Mono's WCF client runs no task-based ones); srvSoapClient offers them as tasks.
    /// </summary>
    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "WebServicesApi.srvSoap")]
    internal interface srvSoap {

        /// <summary>
        /// Every operation is one synchronous request-reply exchange: the calling thread waits
        /// until the reply is read or the call throws.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/AddDocumentComment", ReplyAction = "*")]
        AddDocumentCommentResponse AddDocumentComment(AddDocumentCommentRequest request);

        /// <summary>
        /// The parameter is a whole message object; WCF maps its MessageBodyMember fields to body
        /// elements, so a new parameter means a new field with its own Order.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/AddPropertySetRow", ReplyAction = "*")]
        AddPropertySetRowResponse AddPropertySetRow(AddPropertySetRowRequest request);

        [OperationContract(Action = "http://tempuri.org/AssociateDocument", ReplyAction = "*")]
        AssociateDocumentResponse AssociateDocument(AssociateDocumentRequest request);

        /// <summary>
        /// A changed Action string no longer names this operation to the service, so keep each one
        /// equal to its method's name.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/AuthenticateUser", ReplyAction = "*")]
        AuthenticateUserResponse AuthenticateUser(AuthenticateUserRequest request);

        [OperationContract(Action = "http://tempuri.org/AuthenticateWindowsUser", ReplyAction = "*")]
        AuthenticateWindowsUserResponse AuthenticateWindowsUser(AuthenticateWindowsUserRequest request);

        [OperationContract(Action = "http://tempuri.org/AuthenticateWithTrustedPassword", ReplyAction = "*")]
        AuthenticateWithTrustedPasswordResponse AuthenticateWithTrustedPassword(AuthenticateWithTrustedPasswordRequest request);

        [OperationContract(Action = "http://tempuri.org/CreateFolder", ReplyAction = "*")]
        CreateFolderResponse CreateFolder(CreateFolderRequest request);

        /// <summary>
        /// UploadFileChunk and UploadDocumentWithHandler1 both send an UploadHandler string next to
        /// the ticket.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/CreateUploadHandler", ReplyAction = "*")]
        CreateUploadHandlerResponse CreateUploadHandler(CreateUploadHandlerRequest request);

        [OperationContract(Action = "http://tempuri.org/DeleteDocument", ReplyAction = "*")]
        DeleteDocumentResponse DeleteDocument(DeleteDocumentRequest request);

        [OperationContract(Action = "http://tempuri.org/DeleteDownloadHandler", ReplyAction = "*")]
        DeleteDownloadHandlerResponse DeleteDownloadHandler(DeleteDownloadHandlerRequest request);

        [OperationContract(Action = "http://tempuri.org/DeleteUploadHandler", ReplyAction = "*")]
        DeleteUploadHandlerResponse DeleteUploadHandler(DeleteUploadHandlerRequest request);

        [OperationContract(Action = "http://tempuri.org/DocumentExists", ReplyAction = "*")]
        DocumentExistsResponse DocumentExists(DocumentExistsRequest request);

        [OperationContract(Action = "http://tempuri.org/DownloadFileChunk", ReplyAction = "*")]
        DownloadFileChunkResponse DownloadFileChunk(DownloadFileChunkRequest request);

        [OperationContract(Action = "http://tempuri.org/GetCoWorkers", ReplyAction = "*")]
        GetCoWorkersResponse GetCoWorkers(GetCoWorkersRequest request);

        [OperationContract(Action = "http://tempuri.org/GetDocument", ReplyAction = "*")]
        GetDocumentResponse GetDocument(GetDocumentRequest request);

        [OperationContract(Action = "http://tempuri.org/GetDocumentTypes", ReplyAction = "*")]
        GetDocumentTypesResponse GetDocumentTypes(GetDocumentTypesRequest request);

        [OperationContract(Action = "http://tempuri.org/GetDomain", ReplyAction = "*")]
        GetDomainResponse GetDomain(GetDomainRequest request);

        [OperationContract(Action = "http://tempuri.org/GetDomainFlows", ReplyAction = "*")]
        GetDomainFlowsResponse GetDomainFlows(GetDomainFlowsRequest request);

        [OperationContract(Action = "http://tempuri.org/GetDomainGroups", ReplyAction = "*")]
        GetDomainGroupsResponse GetDomainGroups(GetDomainGroupsRequest request);

        [OperationContract(Action = "http://tempuri.org/GetDomains", ReplyAction = "*")]
        GetDomainsResponse GetDomains(GetDomainsRequest request);

        [OperationContract(Action = "http://tempuri.org/GetDownloadHandler", ReplyAction = "*")]
        GetDownloadHandlerResponse GetDownloadHandler(GetDownloadHandlerRequest request);

        [OperationContract(Action = "http://tempuri.org/GetFavorites", ReplyAction = "*")]
        GetFavoritesResponse GetFavorites(GetFavoritesRequest request);

        [OperationContract(Action = "http://tempuri.org/GetFolder", ReplyAction = "*")]
        GetFolderResponse GetFolder(GetFolderRequest request);

        [OperationContract(Action = "http://tempuri.org/GetFolderFlows", ReplyAction = "*")]
        GetFolderFlowsResponse GetFolderFlows(GetFolderFlowsRequest request);

        [OperationContract(Action = "http://tempuri.org/GetFoldersAndDocuments", ReplyAction = "*")]
        GetFoldersAndDocumentsResponse GetFoldersAndDocuments(GetFoldersAndDocumentsRequest request);

        [OperationContract(Action = "http://tempuri.org/GetNextSearchPage", ReplyAction = "*")]
        GetNextSearchPageResponse GetNextSearchPage(GetNextSearchPageRequest request);

        [OperationContract(Action = "http://tempuri.org/GetPreviousSearchPage", ReplyAction = "*")]
        GetPreviousSearchPageResponse GetPreviousSearchPage(GetPreviousSearchPageRequest request);

        [OperationContract(Action = "http://tempuri.org/GetPropertySetDefinition", ReplyAction = "*")]
        GetPropertySetDefinitionResponse GetPropertySetDefinition(GetPropertySetDefinitionRequest request);

        [OperationContract(Action = "http://tempuri.org/GetPropertySetDefinitions1", ReplyAction = "*")]
        GetPropertySetDefinitions1Response GetPropertySetDefinitions1(GetPropertySetDefinitions1Request request);

        [OperationContract(Action = "http://tempuri.org/GetPropertySetFieldOptions", ReplyAction = "*")]
        GetPropertySetFieldOptionsResponse GetPropertySetFieldOptions(GetPropertySetFieldOptionsRequest request);

        [OperationContract(Action = "http://tempuri.org/GetPublishingRequirements", ReplyAction = "*")]
        GetPublishingRequirementsResponse GetPublishingRequirements(GetPublishingRequirementsRequest request);

        /// <summary>
        /// Lock and UnLock are separate exchanges; nothing in this contract ties one call to the
        /// other.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Lock", ReplyAction = "*")]
        LockResponse Lock(LockRequest request);

        [OperationContract(Action = "http://tempuri.org/LogOut", ReplyAction = "*")]
        LogOutResponse LogOut(LogOutRequest request);

        [OperationContract(Action = "http://tempuri.org/PublishDocument", ReplyAction = "*")]
        PublishDocumentResponse PublishDocument(PublishDocumentRequest request);

        [OperationContract(Action = "http://tempuri.org/Search", ReplyAction = "*")]
        SearchResponse Search(SearchRequest request);

        [OperationContract(Action = "http://tempuri.org/SetDocumentCompletionStatus", ReplyAction = "*")]
        SetDocumentCompletionStatusResponse SetDocumentCompletionStatus(SetDocumentCompletionStatusRequest request);

        [OperationContract(Action = "http://tempuri.org/SetDocumentImportance", ReplyAction = "*")]
        SetDocumentImportanceResponse SetDocumentImportance(SetDocumentImportanceRequest request);

        [OperationContract(Action = "http://tempuri.org/SetDocumentRetention", ReplyAction = "*")]
        SetDocumentRetentionResponse SetDocumentRetention(SetDocumentRetentionRequest request);

        [OperationContract(Action = "http://tempuri.org/SetOwner", ReplyAction = "*")]
        SetOwnerResponse SetOwner(SetOwnerRequest request);

        /// <summary>
        /// Its reply holds one XElement result, which the caller must parse itself.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/SubmitDocumentToFlow1", ReplyAction = "*")]
        SubmitDocumentToFlow1Response SubmitDocumentToFlow1(SubmitDocumentToFlow1Request request);

        /// <summary>
        /// UnLock's request adds a force flag between the ticket and the path.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/UnLock", ReplyAction = "*")]
        UnLockResponse UnLock(UnLockRequest request);

        /// <summary>
        /// UnpublishDocument sends only the ticket and the document path.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/UnpublishDocument", ReplyAction = "*")]
        UnpublishDocumentResponse UnpublishDocument(UnpublishDocumentRequest request);

        /// <summary>
        /// The keywords go to the service as a single string, not as a list.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/UpdateDocumentKeywords", ReplyAction = "*")]
        UpdateDocumentKeywordsResponse UpdateDocumentKeywords(UpdateDocumentKeywordsRequest request);

        /// <summary>
        /// All eight string fields are written on every call, whatever values they hold.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/UpdateDocumentProperties1", ReplyAction = "*")]
        UpdateDocumentProperties1Response UpdateDocumentProperties1(UpdateDocumentProperties1Request request);

        /// <summary>
        /// The document type is sent as an int id, beside the ticket and the path.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/UpdateDocumentType", ReplyAction = "*")]
        UpdateDocumentTypeResponse UpdateDocumentType(UpdateDocumentTypeRequest request);

        /// <summary>
        /// UnLock, UnpublishDocument and the update and upload requests all send an
        /// AuthenticationTicket as body member 0.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/UploadDocumentWithHandler1", ReplyAction = "*")]
        UploadDocumentWithHandler1Response UploadDocumentWithHandler1(UploadDocumentWithHandler1Request request);

        /// <summary>
        /// One call carries one chunk of bytes with its ChunkHEXCRC and LastChunk values; a file of
        /// several chunks takes several calls.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/UploadFileChunk", ReplyAction = "*")]
        UploadFileChunkResponse UploadFileChunk(UploadFileChunkRequest request);
    }
}
