/*
 * Turns each blocking contract call into a task by running it with Task.Run on the client's
 * channel. The calling thread is freed, but a thread-pool thread stays blocked for the whole round
 * trip. A fault, timeout or communication error thrown by the channel faults the task and is
 * rethrown where it is awaited. No method takes a cancellation token, so a started call ends only
 * with the reply or the binding's timeouts. ClientBase owns the channel, so closing or aborting
 * this client ends it for every operation.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace WebServicesApi {

    /// <summary>
    /// The web service's client: each operation runs on the thread pool, its task ending with the answer.
    /// </summary>
    internal class srvSoapClient : ClientBase<srvSoap> {

        /// <summary>
        /// Takes the binding and endpoint address directly, so building the client needs no
        /// endpoint configuration; the base class creates the channel from these two.
        /// </summary>
        public srvSoapClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        /// <summary>
        /// The request object is read when the channel serializes it on the pool thread, so the
        /// caller must not change it until the task completes.
        /// </summary>
        public Task<AddDocumentCommentResponse> AddDocumentCommentAsync(AddDocumentCommentRequest request) {
            return Task.Run(() => Channel.AddDocumentComment(request));
        }

        public Task<AddPropertySetRowResponse> AddPropertySetRowAsync(AddPropertySetRowRequest request) {
            return Task.Run(() => Channel.AddPropertySetRow(request));
        }

        public Task<AssociateDocumentResponse> AssociateDocumentAsync(AssociateDocumentRequest request) {
            return Task.Run(() => Channel.AssociateDocument(request));
        }

        /// <summary>
        /// A failed call comes back as a faulted task; awaiting it rethrows the channel's own
        /// exception rather than an AggregateException.
        /// </summary>
        public Task<AuthenticateUserResponse> AuthenticateUserAsync(AuthenticateUserRequest request) {
            return Task.Run(() => Channel.AuthenticateUser(request));
        }

        public Task<AuthenticateWindowsUserResponse> AuthenticateWindowsUserAsync(AuthenticateWindowsUserRequest request) {
            return Task.Run(() => Channel.AuthenticateWindowsUser(request));
        }

        public Task<AuthenticateWithTrustedPasswordResponse> AuthenticateWithTrustedPasswordAsync(AuthenticateWithTrustedPasswordRequest request) {
            return Task.Run(() => Channel.AuthenticateWithTrustedPassword(request));
        }

        public Task<CreateFolderResponse> CreateFolderAsync(CreateFolderRequest request) {
            return Task.Run(() => Channel.CreateFolder(request));
        }

        public Task<CreateUploadHandlerResponse> CreateUploadHandlerAsync(CreateUploadHandlerRequest request) {
            return Task.Run(() => Channel.CreateUploadHandler(request));
        }

        public Task<DeleteDocumentResponse> DeleteDocumentAsync(DeleteDocumentRequest request) {
            return Task.Run(() => Channel.DeleteDocument(request));
        }

        public Task<DeleteDownloadHandlerResponse> DeleteDownloadHandlerAsync(DeleteDownloadHandlerRequest request) {
            return Task.Run(() => Channel.DeleteDownloadHandler(request));
        }

        public Task<DeleteUploadHandlerResponse> DeleteUploadHandlerAsync(DeleteUploadHandlerRequest request) {
            return Task.Run(() => Channel.DeleteUploadHandler(request));
        }

        public Task<DocumentExistsResponse> DocumentExistsAsync(DocumentExistsRequest request) {
            return Task.Run(() => Channel.DocumentExists(request));
        }

        public Task<DownloadFileChunkResponse> DownloadFileChunkAsync(DownloadFileChunkRequest request) {
            return Task.Run(() => Channel.DownloadFileChunk(request));
        }

        public Task<GetCoWorkersResponse> GetCoWorkersAsync(GetCoWorkersRequest request) {
            return Task.Run(() => Channel.GetCoWorkers(request));
        }

        public Task<GetDocumentResponse> GetDocumentAsync(GetDocumentRequest request) {
            return Task.Run(() => Channel.GetDocument(request));
        }

        public Task<GetDocumentTypesResponse> GetDocumentTypesAsync(GetDocumentTypesRequest request) {
            return Task.Run(() => Channel.GetDocumentTypes(request));
        }

        public Task<GetDomainResponse> GetDomainAsync(GetDomainRequest request) {
            return Task.Run(() => Channel.GetDomain(request));
        }

        public Task<GetDomainFlowsResponse> GetDomainFlowsAsync(GetDomainFlowsRequest request) {
            return Task.Run(() => Channel.GetDomainFlows(request));
        }

        public Task<GetDomainGroupsResponse> GetDomainGroupsAsync(GetDomainGroupsRequest request) {
            return Task.Run(() => Channel.GetDomainGroups(request));
        }

        public Task<GetDomainsResponse> GetDomainsAsync(GetDomainsRequest request) {
            return Task.Run(() => Channel.GetDomains(request));
        }

        public Task<GetDownloadHandlerResponse> GetDownloadHandlerAsync(GetDownloadHandlerRequest request) {
            return Task.Run(() => Channel.GetDownloadHandler(request));
        }

        public Task<GetFavoritesResponse> GetFavoritesAsync(GetFavoritesRequest request) {
            return Task.Run(() => Channel.GetFavorites(request));
        }

        public Task<GetFolderResponse> GetFolderAsync(GetFolderRequest request) {
            return Task.Run(() => Channel.GetFolder(request));
        }

        public Task<GetFolderFlowsResponse> GetFolderFlowsAsync(GetFolderFlowsRequest request) {
            return Task.Run(() => Channel.GetFolderFlows(request));
        }

        public Task<GetFoldersAndDocumentsResponse> GetFoldersAndDocumentsAsync(GetFoldersAndDocumentsRequest request) {
            return Task.Run(() => Channel.GetFoldersAndDocuments(request));
        }

        /// <summary>
        /// Tasks started without awaiting the previous one run on separate pool threads in no set
        /// order, so page requests must be awaited one after another to reach the service in
        /// sequence.
        /// </summary>
        public Task<GetNextSearchPageResponse> GetNextSearchPageAsync(GetNextSearchPageRequest request) {
            return Task.Run(() => Channel.GetNextSearchPage(request));
        }

        public Task<GetPreviousSearchPageResponse> GetPreviousSearchPageAsync(GetPreviousSearchPageRequest request) {
            return Task.Run(() => Channel.GetPreviousSearchPage(request));
        }

        public Task<GetPropertySetDefinitionResponse> GetPropertySetDefinitionAsync(GetPropertySetDefinitionRequest request) {
            return Task.Run(() => Channel.GetPropertySetDefinition(request));
        }

        public Task<GetPropertySetDefinitions1Response> GetPropertySetDefinitions1Async(GetPropertySetDefinitions1Request request) {
            return Task.Run(() => Channel.GetPropertySetDefinitions1(request));
        }

        public Task<GetPropertySetFieldOptionsResponse> GetPropertySetFieldOptionsAsync(GetPropertySetFieldOptionsRequest request) {
            return Task.Run(() => Channel.GetPropertySetFieldOptions(request));
        }

        public Task<GetPublishingRequirementsResponse> GetPublishingRequirementsAsync(GetPublishingRequirementsRequest request) {
            return Task.Run(() => Channel.GetPublishingRequirements(request));
        }

        /// <summary>
        /// An UnLock started before this task ends may be sent first, since each task gets its own
        /// pool thread.
        /// </summary>
        public Task<LockResponse> LockAsync(LockRequest request) {
            return Task.Run(() => Channel.Lock(request));
        }

        /// <summary>
        /// LogOut is not held back until earlier tasks finish; a call still running when it is sent
        /// may reach the service after it.
        /// </summary>
        public Task<LogOutResponse> LogOutAsync(LogOutRequest request) {
            return Task.Run(() => Channel.LogOut(request));
        }

        public Task<PublishDocumentResponse> PublishDocumentAsync(PublishDocumentRequest request) {
            return Task.Run(() => Channel.PublishDocument(request));
        }

        /// <summary>
        /// Each call holds a pool thread for its full round trip, so many searches at once can
        /// exhaust pool threads and slow other work in the process.
        /// </summary>
        public Task<SearchResponse> SearchAsync(SearchRequest request) {
            return Task.Run(() => Channel.Search(request));
        }

        public Task<SetDocumentCompletionStatusResponse> SetDocumentCompletionStatusAsync(SetDocumentCompletionStatusRequest request) {
            return Task.Run(() => Channel.SetDocumentCompletionStatus(request));
        }

        public Task<SetDocumentImportanceResponse> SetDocumentImportanceAsync(SetDocumentImportanceRequest request) {
            return Task.Run(() => Channel.SetDocumentImportance(request));
        }

        public Task<SetDocumentRetentionResponse> SetDocumentRetentionAsync(SetDocumentRetentionRequest request) {
            return Task.Run(() => Channel.SetDocumentRetention(request));
        }

        public Task<SetOwnerResponse> SetOwnerAsync(SetOwnerRequest request) {
            return Task.Run(() => Channel.SetOwner(request));
        }

        public Task<SubmitDocumentToFlow1Response> SubmitDocumentToFlow1Async(SubmitDocumentToFlow1Request request) {
            return Task.Run(() => Channel.SubmitDocumentToFlow1(request));
        }

        public Task<UnLockResponse> UnLockAsync(UnLockRequest request) {
            return Task.Run(() => Channel.UnLock(request));
        }

        public Task<UnpublishDocumentResponse> UnpublishDocumentAsync(UnpublishDocumentRequest request) {
            return Task.Run(() => Channel.UnpublishDocument(request));
        }

        public Task<UpdateDocumentKeywordsResponse> UpdateDocumentKeywordsAsync(UpdateDocumentKeywordsRequest request) {
            return Task.Run(() => Channel.UpdateDocumentKeywords(request));
        }

        public Task<UpdateDocumentProperties1Response> UpdateDocumentProperties1Async(UpdateDocumentProperties1Request request) {
            return Task.Run(() => Channel.UpdateDocumentProperties1(request));
        }

        public Task<UpdateDocumentTypeResponse> UpdateDocumentTypeAsync(UpdateDocumentTypeRequest request) {
            return Task.Run(() => Channel.UpdateDocumentType(request));
        }

        /// <summary>
        /// Started before the last chunk's task has finished, this call can reach the service ahead
        /// of that chunk.
        /// </summary>
        public Task<UploadDocumentWithHandler1Response> UploadDocumentWithHandler1Async(UploadDocumentWithHandler1Request request) {
            return Task.Run(() => Channel.UploadDocumentWithHandler1(request));
        }

        /// <summary>
        /// FileChunk is read during serialization on the pool thread, so its array must not be
        /// refilled for the next chunk until this task ends; the chunks of one upload must also be
        /// awaited in turn to keep their order.
        /// </summary>
        public Task<UploadFileChunkResponse> UploadFileChunkAsync(UploadFileChunkRequest request) {
            return Task.Run(() => Channel.UploadFileChunk(request));
        }
    }
}
