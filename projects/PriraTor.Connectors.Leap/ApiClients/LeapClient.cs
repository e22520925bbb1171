using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.IdentityModel.Tokens.Jwt;
using System.Threading.Tasks;
using PriraTor.Connectors.Leap.ApiClients.Models;
using PriraTor.Connectors.Shared.Core.Extensions;
using PriraTor.Connectors.Shared.Core.IO.Windows;
using Microsoft.Extensions.Logging;
namespace PriraTor.Connectors.Leap.ApiClients
{
    /// <summary>Leap API Client.</summary>
    public class LeapClient : IDisposable
    {
        private readonly ILogger _logger;
        private readonly JsonHttpClient _jsonClient;
        private readonly IAuthenticationHandler _authenticationHandler;
        private bool _isDisposed;

        /// <summary>Check Arc Search Result &amp; Pagination</summary>
        /// <param name="query">optional - ?query={query} - free-text search query</param>
        public System.Threading.Tasks.Task<ClientResult<CloudSearchCardDetails>> CardsSearchGetAsync(string query)
        {
            var query_params = new Dictionary<string, string>()
            {
                {"query", query}
            };
    
            // A null or empty query leaves the path without a query string, so the search goes out
            // with no filter.
            return GetAsync<CloudSearchCardDetails>(BuildUrlPath("api/v1/cards/search", query_params));
        }
    
        /// <summary>Search Cards </summary>
        public System.Threading.Tasks.Task<ClientResult<List<CloudSearchCardDetails>>> CardsSearchPostAsync(AdvancedCardSearchQuery query)
        {
            return PostAsync<AdvancedCardSearchQuery, List<CloudSearchCardDetails>>("api/v1/cards/search", query);
        }
    
        /// <summary>Create Card </summary>
        /// <param name="cards_write_create_card">Card's information</param>
        public System.Threading.Tasks.Task<ClientResult<PublicDocsCreateCardResponse>> CardsPostAsync(CardsWriteCreateCard cards_write_create_card)
        {
            return PostAsync<CardsWriteCreateCard, PublicDocsCreateCardResponse>("api/v2/cards", cards_write_create_card);
        }

        /// <summary>Get card list</summary>
        /// <param name="includes">optional - ?includes={tasks|events} - returns a specified related items list for card</param>
        /// <param name="last_row_ver">optional - ?lastRowVer={bigint} - returns cards that have been added or updated after a given Row Version number</param>
        public System.Threading.Tasks.Task<ClientResult<CardListJson>> CardGetCardsAsync(string includes = null, string last_row_ver = null)
        {
            var query_params = new Dictionary<string, string>()
            {
                {"includes", includes},
                {"lastRowVer", last_row_ver}
            };

            return GetAsync<CardListJson>(BuildUrlPath("api/v1/cards", query_params));
        }

        /// <param name="cost_recovery_id">required - "costRecoveryId":{costRecoveryId}</param>
        public System.Threading.Tasks.Task<ClientResult<SuccessResponseModel>> CostRecoveryIdPutAsync(string cost_recovery_id, CostRecoveryUpdateModel cost_recovery_update_model)
        {
            return PutAsync<CostRecoveryUpdateModel, SuccessResponseModel>($"api/v1/costrecovery/{cost_recovery_id}", cost_recovery_update_model);
        }
    
        /// <param name="cost_recovery_create_model">Request needs to include an object containing the below properties: <br/>
        /// <br/>
        /// <ul><li>'matterId' - the public id of the matter to which the CR transaction should be added </li><li>'daySequence' - an integer reflecting the position of the transaction(s) on the 'order of entry' sequence within a Matter </li><li>'staffId' - the public id of the staff which will to be attached to the transaction</li><li>'matterRate' - the rate at which the matter was charged</li><li>'billingMode' - an integer reflecting the fee structure of the matter that decides how the fee should be calculated: 1 = 'Hourly rate', 2 = 'Unit rate', 3 = 'Percentage', 5 = 'Overridden item rate'<li><li>'itemQuantity' - the quantity or unit of the fee, the value for this depends on the CRBillingMode</li><li>faRate' - the rate at which the firm will be invoiced</li><li>feeDateStr' - a date on which the cost was initially generated</li><li>feeReference' - an external reference for the cost transaction</li><li>'feeDetails' - textual detail of the transaction</li><li>applyGst' - the Public ID of the tax code to be charged on this transaction</li><li>'chargeGst' - decides whether or not to charge GST for the transaction and must be one of the following values: 'none', 'all', or 'some', in most cases this will be either 'none' or 'all'</li><li>expenseType' - the type of transaction amount: 1 = 'Balance changing transaction', 2 = 'Opening balance transaction', 3 = 'ToA recoverable advance', 4 = 'ToA unrecoverable advance'</li><li>'narrativePartA' - date range or more general data on the details of CR narrative, if the billing mode is 1 'Hours', then the format of the string will be like: 'Hourly between {timeFromString} to {timeToString}', otherwise this value will depend on what is located in the tag {CRNarrPartA}</li><li>'narrativePartB' - essentially a further component to the details of the transaction, the content of which is based on tags located in {CRNarrPartB}</li><li>'taskCodeId' - the Public ID of the task code (if one is being used with this transaction)</li><li>'taskCodeShortName' - the short name of the taskcode, has priority over the 'taskCodeId', if included then this value will be used for the taskCode</li></ul></param>
        public System.Threading.Tasks.Task<ClientResult<SuccessResponseModel>> CostRecoveryPostAsync(CostRecoveryCreateModel cost_recovery_create_model)
        {
            return PostAsync<CostRecoveryCreateModel, SuccessResponseModel>("api/v1/costrecovery", cost_recovery_create_model);
        }

        /// <param name="matter_id">required - "{matterid}"</param>
        /// <param name="row_version">optional - ?rowVersion={bigint} - returns cost recovery transactions from a specified row version</param>
        /// <param name="cr_status">optional - ?crStatus={bigint} - returns Cr'd item items for a matter that have the status specified.Available options: 0 = Unknown, 1 = Draft Invoiced, 2 = Invoiced</param>
        public System.Threading.Tasks.Task<ClientResult<MatterItemModel>> MattersMatterIdCostrecoveryGetAsync(string matter_id, string row_version = null, string cr_status = null)
        {
            // Both filters are optional. With both null, the request carries no query string.
            var query_params = new Dictionary<string, string>()
            {
                {"rowVersion", row_version},
                {"crStatus", cr_status}
            };
    
            // matter_id forms part of the path, not the query string, so BuildUrlPath's filtering
            // and escaping do not apply to it.
            return GetAsync<MatterItemModel>(BuildUrlPath("api/v1/matters/" + matter_id + "/costrecovery", query_params));
        }

        /// <param name="cost_recovery_id">required - "costRecoveryId":{costRecoveryId}</param>
        /// <param name="tax_code_deleted">optional - ?taxCodeDeleted={true/falses}, true = result includes inactive tax codes; omit or set to false so that the result excludes inactive tax codes</param>
        public System.Threading.Tasks.Task<ClientResult<CostRecoveryInitialisationDataUpdate>> CostRecoveryIdGetAsync(string cost_recovery_id, string tax_code_deleted = null)
        {
            var query_params = new Dictionary<string, string>()
            {
                {"taxCodeDeleted", tax_code_deleted}
            };

            // This path starts with '/', unlike the other paths in this class.
            return GetAsync<CostRecoveryInitialisationDataUpdate>(BuildUrlPath($"/api/v2/costrecovery/{cost_recovery_id}", query_params));
        }

        /// <summary>
        /// Internal, so instances are made inside this assembly. The supplied HttpClient is handed
        /// to JsonHttpClient, and this client disposes that JsonHttpClient in Dispose.
        /// </summary>
        internal LeapClient(Uri base_url, ILogger logger, IAuthenticationHandler authentication_handler,
            HttpClient http_client)
        {
            _logger = logger;
            _jsonClient = new JsonHttpClient(base_url, logger, http_client);
            _authenticationHandler = authentication_handler;
        }

        /// <summary>
        /// Maps any exception from a request to a ClientResult instead of rethrowing. Cancellation
        /// is checked first, so a TaskCanceledException (a subclass of OperationCanceledException)
        /// from a timeout or cancelled token becomes Cancel, not Error. A 401 from the API becomes
        /// Unauthorised so callers can tell it apart from other failures. Other API errors prefer
        /// the server's error message and fall back to the exception message when the body had
        /// none.
        /// </summary>
        private ClientResult<TResult> ProcessException<TResult>(Exception ex)
        {
            switch (ex)
            {
                case OperationCanceledException operation_canceled_exception:
                    return ClientResult<TResult>.Cancel(operation_canceled_exception.Message);
                case ApiException api_exception:
                    if (api_exception.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        return ClientResult<TResult>.Unauthorised(ex.Message);
                    }
                    return ClientResult<TResult>.Error(api_exception.Error?.Message ?? ex.Message);
                default:
                    // Only unexpected exception types are logged here. Cancellations and API
                    // errors are returned silently.
                    _logger.LogWarning(ex, ex.ToString());
                    return ClientResult<TResult>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reads firm, staff and user ids from the access token obtained from the authentication
        /// handler. ReadJwtToken only parses the token. It does not check the signature or expiry,
        /// so the ids are read as given.
        /// </summary>
        public async Task<ClientResult<SessionInfo>> GetSessionInfoAsync(System.Threading.CancellationToken cancellation_token = default)
        {
            try
            {
                var raw_token = await _authenticationHandler.GetTokenAsync(cancellation_token)
                    .ConfigureAwait(false);

                var jwt_decoder = new JwtSecurityTokenHandler();
                var jwt = jwt_decoder.ReadJwtToken(raw_token);

                // Each of firmId, staffId and userId must be present as a string claim holding a
                // GUID. A missing claim throws KeyNotFoundException, a non-string claim throws
                // InvalidCastException, and a bad GUID throws FormatException. All three become an
                // Error result through ProcessException.
                return new SessionInfo()
                {
                    FirmId = Guid.Parse((string)jwt.Payload["firmId"]),
                    StaffId = Guid.Parse((string)jwt.Payload["staffId"]),
                    UserId = Guid.Parse((string)jwt.Payload["userId"])
                };
            }
            catch (Exception ex)
            {
                return ProcessException<SessionInfo>(ex);
            }
        }

        /// <summary>
        /// Builds a relative path with a query string from the given parameters. Entries with a
        /// null or empty value are dropped unless include_empty_values is true, so optional
        /// parameters the caller left out never reach the server. The remaining keys are sorted in
        /// ordinal-insensitive default string order, so the same arguments always give the same URL
        /// whatever order the dictionary was filled in. For example, {"query": "a b",
        /// "archivedOnly": null} on "api/v1/matters/search" gives
        /// "api/v1/matters/search?query=a%20b". If every value is dropped, the path comes back
        /// unchanged with no '?'.
        /// </summary>
        private static string BuildUrlPath(string path, Dictionary<string, string> query_params, bool include_empty_values = false)
        {
            // With include_empty_values true, a null value reaches Uri.EscapeDataString below,
            // which throws ArgumentNullException. Such callers must pass empty strings rather than
            // nulls.
            var filtered_params = query_params
                .Where(kvp => include_empty_values || !string.IsNullOrEmpty(kvp.Value))
                .ToList();

            if (filtered_params.Any())
            {
                // Only values are escaped. Keys are written as given, so they must already be
                // valid query-string names.
                var query_string = filtered_params
                    .OrderBy(kvp => kvp.Key)
                    .Select(kvp => $"{kvp.Key}={Uri.EscapeDataString(kvp.Value)}");
                // The path is assumed to carry no query string of its own. One that did would end
                // up with two '?' characters.
                path = path + '?' + string.Join("&", query_string);
            }

            return path;
        }

        private async Task<ClientResult<TResponse>> GetAsync<TResponse>(string path)
        {
            try
            {
                // Any failure from the JSON client, including non-success statuses surfaced as
                // ApiException, is caught below and returned as a result rather than thrown.
                var result = await _jsonClient.GetAsync<TResponse>(path)
                    .ConfigureAwait(false);

                return ClientResult.Ok(result);
            }
            catch (Exception ex)
            {
                return ProcessException<TResponse>(ex);
            }
        }

        private async Task<ClientResult<TResponse>> PostAsync<TRequest, TResponse>(string path, TRequest request)
        {
            try
            {
                // The request body is serialised by JsonHttpClient. Failures are turned into a
                // ClientResult by ProcessException.
                var result = await _jsonClient.PostAsync<TRequest, TResponse>(path, request)
                    .ConfigureAwait(false);

                return ClientResult.Ok(result);
            }
            catch (Exception ex)
            {
                return ProcessException<TResponse>(ex);
            }
        }

        private async Task<ClientResult<TResponse>> PutAsync<TRequest, TResponse>(string path, TRequest request)
        {
            try
            {
                // Same handling as PostAsync, with the PUT verb.
                var result = await _jsonClient.PutAsync<TRequest, TResponse>(path, request)
                    .ConfigureAwait(false);

                return ClientResult.Ok(result);
            }
            catch (Exception ex)
            {
                return ProcessException<TResponse>(ex);
            }
        }

        /// <summary>
        /// DeleteAsync returns the non-generic ClientResult, so it cannot use ProcessException.
        /// This switch repeats the same mapping and has to be kept in step with it by hand.
        /// </summary>
        private async Task<ClientResult> DeleteAsync(string path)
        {
            try
            {
                // The result from the JSON client is wrapped in a successful ClientResult.
                // Failures are mapped in the catch block below.
                var result = await _jsonClient.DeleteAsync(path)
                    .ConfigureAwait(false);

                return ClientResult.Ok(result);
            }
            catch (Exception ex)
            {
                switch (ex)
                {
                    case OperationCanceledException operation_canceled_exception:
                        return ClientResult.Cancel(operation_canceled_exception.Message);
                    case ApiException api_exception:
                        if (api_exception.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            return ClientResult.Unauthorised(ex.Message);
                        }
                        return ClientResult.Error(api_exception.Error?.Message ?? ex.Message);
                    default:
                        _logger.LogWarning(ex, ex.ToString());
                        return ClientResult.Error(ex.Message);
                }
            }
        }


        /// <summary>
        /// Standard dispose pattern. The _isDisposed flag makes repeated calls do nothing. Managed
        /// resources are released only when called from Dispose(), not from a finaliser.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    _jsonClient.Dispose();
                }

                _isDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // No finaliser is declared here. This call only matters for a derived class that adds
            // one.
            GC.SuppressFinalize(this);
        }

        /// <summary>Update document</summary>
        /// <param name="document_id">required - {document_id} - can be either public ID or search key of the document</param>
        public System.Threading.Tasks.Task<ClientResult<object>> DocumentsPutAsync(string document_id, DocumentUpdate document_update)
        {
            return PutAsync<DocumentUpdate, object>($"api/v1/documents/{document_id}", document_update);
        }

        /// <param name="document_id">required - ?documentid= - can be either public ID or search key of the document</param>
        public System.Threading.Tasks.Task<ClientResult<object>> DocumentsFilesGetAsync(string document_id)
        {
            // The response is read as an untyped object, so callers must inspect the JSON shape
            // themselves.
            return GetAsync<object>($"api/v1/documents/files/{document_id}");
        }

        public System.Threading.Tasks.Task<ClientResult<DocumentCreateResponse>> DocumentsPostAsync(
            DocumentCreate document_create)
        {
            return PostAsync<DocumentCreate, DocumentCreateResponse>("api/v1/documents", document_create);
        }

        /// <summary>
        /// Two-step upload. The first step creates the document record, and the response carries a
        /// signed storage URL. The second step PUTs the file bytes straight to that URL. If the
        /// upload fails, the record created by the first step stays on the server. This method does
        /// not remove it, so a retry creates a second record.
        /// </summary>
        public async System.Threading.Tasks.Task<ClientResult<DocumentCreateResponse>> DocumentsPostAsync(
            DocumentCreate document_create, string document_path)
        {
            try
            {
                var create_result = await PostAsync<DocumentCreate, DocumentCreateResponse>("api/v1/documents", document_create).ConfigureAwait(false);

                // A failed create is returned as is and no file is read. A missing file is
                // therefore only noticed after the record exists.
                if (!create_result.Success)
                {
                    return create_result;
                }

                // A separate HttpClient is used so the request to the signed URL goes out without
                // the API base address or the authentication used by _jsonClient. The signed URL
                // has to carry everything the storage endpoint needs.
                using (var http_client = new HttpClient())
                {
                    var url = create_result.Value.SignedUrl;

                    var request_message = new HttpRequestMessage(HttpMethod.Put, url);

                    var extension = System.IO.Path.GetExtension(document_path);
                    // The file must exist and be readable. FileNotFoundException and similar I/O
                    // failures are caught below and turned into an Error result, logged as a
                    // warning.
                    using (var file_stream = new System.IO.FileStream(document_path, System.IO.FileMode.Open,
                               System.IO.FileAccess.Read))
                    {
                        request_message.Content = new StreamContent(file_stream);

                        // The content type is chosen from the file extension alone, not the file
                        // contents. A file with a wrong or missing extension is uploaded with
                        // whatever type the mapper returns for it.
                        request_message.Content.Headers.ContentType =
                            new MediaTypeHeaderValue(MimeTypeMapper.Instance.QueryMimeType(extension));

                        // GetLeftPart(UriPartial.Path) keeps scheme, host and path and drops the
                        // query string. The signing parameters of the storage link are therefore
                        // not written to the log. A relative or missing URI logs an empty string.
                        var logged_uri = request_message.RequestUri != null && request_message.RequestUri.IsAbsoluteUri
                            ? request_message.RequestUri.GetLeftPart(UriPartial.Path)
                            : string.Empty;

                        _logger.LogInformation(
                            $"HTTP {request_message.Method} to: {logged_uri}");

                        var response = await http_client.SendAsync(request_message)
                            .ConfigureAwait(false);

                        if (response.IsSuccessStatusCode)
                        {
                            // On success the create result is returned, so the caller gets the
                            // document id and the signed URL from the first step.
                            return create_result;
                        }

                        var content = await response.Content.ReadAsStringAsync()
                            .ConfigureAwait(false);

                        _logger.Log(LogLevel.Warning, $"{nameof(JsonHttpClient)}: Request was unsuccessful. StatusCode={response.StatusCode} Content='{content}'");

                        // The response body goes only to the log. The returned message carries
                        // just the status code.
                        return ClientResult<DocumentCreateResponse>.Error($"Upload file to external URL failed. StatusCode={response.StatusCode}");
                    }
                }
            }
            catch (Exception ex)
            {
                return ProcessException<DocumentCreateResponse>(ex);
            }
        }

        /// <param name="document_id">required - "searchKey=" - can be either public ID or search key of the document</param>
        public System.Threading.Tasks.Task<ClientResult<DocumentRecordJson>> DocumentsRecordsGetAsync(string document_id)
        {
            return GetAsync<DocumentRecordJson>($"api/v1/documents/records/{document_id}");
        }

        /// <summary>Evaluate Document Paths v3</summary>
        public System.Threading.Tasks.Task<ClientResult<EvaluatePathV3Response>> EvaluatePathsPostAsync(EvaluatePathsV3 evaluate_paths_v3)
        {
            return PostAsync<EvaluatePathsV3, EvaluatePathV3Response>("api/v2/evaluate/paths", evaluate_paths_v3);
        }

        /// <param name="matter_id">optional - ?matterId={matterId} - matter id to return the default values for the fee</param>
        /// <param name="matter_billing_mode">optional - ?matterBillingMode={matter_billing_mode} - matter billing mode to return the default values for the fee. Should a value be provided for matterId that exists within the database this field will be ignored</param>
        /// <param name="tax_code_deleted">optional - ?taxCodeDeleted={true/falses}, true = result includes inactive tax codes; omit or set to false so that the result excludes inactive tax codes</param>
        public System.Threading.Tasks.Task<ClientResult<FeeInitialisationDataCreateModel>> FeeInitialisationDataGetAsync(string matter_id = null, string matter_billing_mode = null, string tax_code_deleted = null)
        {
            // When the matter exists on the server, matterBillingMode is ignored, as the parameter
            // comment above states. Sending both is harmless.
            var query_params = new Dictionary<string, string>()
            {
                {"matterId", matter_id},
                {"matterBillingMode", matter_billing_mode},
                {"taxCodeDeleted", tax_code_deleted}
            };

            return GetAsync<FeeInitialisationDataCreateModel>(BuildUrlPath("api/v1/fee/initialisationdata", query_params));
        }

        /// <param name="fee_id">required - "{feeId}"</param>
        /// <param name="tax_code_deleted">optional - ?taxCodeDeleted={true/falses}, true = result includes inactive tax codes; omit or set to false so that the result excludes inactive tax codes</param>
        public System.Threading.Tasks.Task<ClientResult<FeeInitialisationDataUpdateModel>> FeeGetAsync(string fee_id, string tax_code_deleted = null)
        {
            var query_params = new Dictionary<string, string>()
            {
                {"taxCodeDeleted", tax_code_deleted}
            };

            return GetAsync<FeeInitialisationDataUpdateModel>(BuildUrlPath($"api/v2/fees/{fee_id}", query_params));
        }

        /// <param name="fee_id">required - "{feeId}"</param>
        public System.Threading.Tasks.Task<ClientResult<SuccessResponseModel>> FeePutAsync(string fee_id, FeeUpdateModel fee_update_model)
        {
            return PutAsync<FeeUpdateModel, SuccessResponseModel>($"api/v2/fees/{fee_id}", fee_update_model);
        }
    
        /// <summary>Gets a list of fees for a matter</summary>
        /// <param name="fee_type">optional - ?feeType={Type} - Type of fees to retrieve, 1 for saved, 2 for Unbilled or 4 for Invoiced</param>
        /// <param name="matter_id">required - ?matterId={Guid} - The GUID of the matter to retrieve fees for</param>
        /// <param name="staff_id">optional - ?staffId={staffId} - When an 'expense' is selected from the fee type this becomes available allowing the expenses created by a specific staff member to be displayed</param>
        /// <param name="date_to">optional - ?dateTo={To} - Lists fees up to and including the date specified</param>
        /// <param name="date_from">optional - ?dateFrom={From} - Lists fees from and including the date specified</param>
        /// <param name="fee_status">optional - ?feeStatus={feeStatus} - Fee status to filter on e.g. unknown, draft, invoice, pro-forma, reversed, deleted and draftReversal</param>
        public System.Threading.Tasks.Task<ClientResult<List<FeeItemModel>>> FeesGetAsync(string matter_id, string fee_type = null, string staff_id = null, string date_to = null, string date_from = null, string fee_status = null)
        {
            // matter_id is documented as required, but a null or empty value is silently dropped
            // from the query string like the optional ones. Callers must check it themselves.
            var query_params = new Dictionary<string, string>()
            {
                {"feeType", fee_type},
                {"matterId", matter_id},
                {"staffId", staff_id},
                {"dateTo", date_to},
                {"dateFrom", date_from},
                {"feeStatus", fee_status}
            };
    
            return GetAsync<List<FeeItemModel>>(BuildUrlPath("api/v2/fees", query_params));
        }
    
        /// <param name="fee_create_model">Request needs to include an object containing the below properties:<br/>
        /// <ul><li>'matterId' - the public id of the matter to which the fee should be added</li>
        /// <li>'fee_date' - the effective date for the fee in YY-MM-DD format</li>
        /// <li>'staffId' - the public id of the staff member to which the fee relates</li>
        /// <li>'matterRate' - the rate at which the matter was charged</li>
        /// <li>'billingMode' - an integer reflecting the fee structure of the matter that decides how the fee should be calculated: 1 = 'Hourly rate', 2 = 'Unit rate', 3 = 'Percentage', 5 = 'Overridden item rate'</li>
        /// <li>'itemQuantity' - the quantity or unit of the fee, the value for this depends on the CRBillingMode</li>
        /// <li>'faRate' - the rate at which the firm will be invoiced</li>
        /// <li>'feeDateStr' - a date on which the fee was initially generated</li>
        /// <li>'feeReference' - an external reference for the fee</li>
        /// <li>'feeDetails' - textual detail of the fee</li>
        /// <li>'applyGst' - the Public ID of the tax code to be charged on this fee</li>
        /// <li>'chargeGst' - decides whether or not to charge GST on this fee</li>
        /// <li>'narrativePartA' - textual detail on the nature of the fee</li>
        /// <li>'narrativePartB' - additional textual detail on the nature of the fee</li>
        /// <li>'taskCodeId' - the Public ID of the task code to assign to this fee</li>
        /// <li>'taskCodeShortName' - as above, however when populated this field will have priority over the taskCodeId parameter</li></ul></param>
        public System.Threading.Tasks.Task<ClientResult<SuccessResponseModel>> FeePostAsync(FeeCreateModel fee_create_model)
        {
            return PostAsync<FeeCreateModel, SuccessResponseModel>("api/v2/fees", fee_create_model);
        }
        
        /// <summary>Get Matter</summary>
        /// <param name="matter_id">The matter ID</param>
        public System.Threading.Tasks.Task<ClientResult<MattersReadMatter>> GetMatterByIdAsync(Guid matter_id)
        {
            // Guid values format in the default "D" form, for example
            // 00000000-0000-0000-0000-000000000000, when put into the path.
            return GetAsync<MattersReadMatter>($"api/v1/matters/{matter_id}");
        }

        /// <summary>Get the matter folder structure</summary>
        /// <param name="matter_id">The matter ID to get folders for</param>
        public System.Threading.Tasks.Task<ClientResult<List<MatterDocFoldersJson>>> MatterFoldersGetAsync(Guid matter_id)
        {
            return GetAsync<List<MatterDocFoldersJson>>($"api/v1/matters/{matter_id}/folders");
        }

        /// <summary>Add folder(s) to a matter</summary>
        /// <param name="matter_id">The matter ID to add folders to</param>
        public System.Threading.Tasks.Task<ClientResult<object>> MatterFoldersPostAsync(Guid matter_id, List<MatterDocFoldersJson> folders)
        {
            return PostAsync<List<MatterDocFoldersJson>, object>($"api/v1/matters/{matter_id}/folders", folders);
        }

        /// <summary>Delete a matter folder</summary>
        /// <param name="matter_id">The matter ID the folder is associated with</param>
        /// <param name="folder_id">The folder ID to delete</param>
        public System.Threading.Tasks.Task<ClientResult> MatterFoldersDeleteAsync(Guid matter_id, string folder_id)
        {
            // folder_id goes into the path as given, unlike the Guid matter_id.
            return DeleteAsync($"api/v1/matters/{matter_id}/folders/{folder_id}");
        }
        
        /// <summary>Add doc(s) to matter folder</summary>
        /// <param name="matter_id">The matter ID the folder is associated with</param>
        /// <param name="folder_id">The folder ID to add documents to</param>
        public System.Threading.Tasks.Task<ClientResult<object>> MatterFoldersAddDocumentsPostAsync(Guid matter_id, string folder_id, AddDocumentsRequest request)
        {
            return PostAsync<AddDocumentsRequest, object>($"api/v1/matters/{matter_id}/folders/{folder_id}", request);
        }
        
        /// <summary>Get matter correspondences</summary>
        /// <param name="matter_id">required - {matterId}</param>
        public System.Threading.Tasks.Task<ClientResult<DocListEntryJson>> MatterCorrespondencesGetAsync(string matter_id)
        {
            return GetAsync<DocListEntryJson>($"api/v1/matters/{matter_id}/correspondences");
        }

        /// <summary>Matter Search</summary>
        /// <param name="archived_only">optional - ?archivedOnly={true/false} search for archived matters only, defaults to false</param>
        /// <param name="query">required - ?query= free-text search query</param>
        public System.Threading.Tasks.Task<ClientResult<List<MatterDocFoldersJson>>> MattersSearchGetAsync(string query, string archived_only = null)
        {
            // query is documented as required, but BuildUrlPath drops it when null or empty, and
            // the request is sent without it.
            var query_params = new Dictionary<string, string>()
            {
                {"archivedOnly", archived_only},
                {"query", query}
            };

            return GetAsync<List<MatterDocFoldersJson>>(BuildUrlPath("api/v1/matters/search", query_params));
        }

        /// <summary>Schemas for Matter Search Model</summary>
        public System.Threading.Tasks.Task<ClientResult<System.Collections.Generic.IEnumerable<MatterSearchItem>>> MattersSearchPostAsync(MatterSearchQuery matter_search_terms)
        {
            return PostAsync<MatterSearchQuery, System.Collections.Generic.IEnumerable<MatterSearchItem>>("api/v1/matters/search", matter_search_terms);
            
        }
    
        /// <summary>Create Matter</summary>
        /// <param name="matters_write_create_matter">Matter's information</param>
        public System.Threading.Tasks.Task<ClientResult<PublicDocsCreateMatterResponse>> MattersPostAsync(MattersWriteCreateMatter matters_write_create_matter)
        {
            return PostAsync<MattersWriteCreateMatter, PublicDocsCreateMatterResponse>("api/v2/matters", matters_write_create_matter);
        }
        
        /// <summary>Returns a list of matters for a firm by matter attributes</summary>
        /// <param name="row_version">optional - ?rowVersion={bigint} - returns Matters that have been added or updated after a given Row Version number</param>
        /// <param name="is_archived">optional - ?isArchived={true/false}, true = all archived matters, False = all non-archived</param>
        /// <param name="max_items">optional - ?maxItems={int}, Sets the maximum number of matters to return (defaults to 500 results returned if no maxItems is specified)</param>
        /// <param name="is_current">optional - ?isCurrent={true/false}, true = all current matters (not deleted)</param>
        public System.Threading.Tasks.Task<ClientResult<MatterListResponseNew>> MattersGetAsync(string row_version = null, string is_archived = null, string max_items = null, string is_current = null)
        {
            // All filters are optional. With none set, the server default of 500 results applies.
            var query_params = new Dictionary<string, string>()
            {
                {"rowVersion", row_version},
                {"isArchived", is_archived},
                {"maxItems", max_items},
                {"isCurrent", is_current}
            };
    
            return GetAsync<MatterListResponseNew>(BuildUrlPath("api/v3/matters", query_params));
        }

        /// <summary>Retrieve a list of invoice entries</summary>
        /// <param name="limit">optional - ?limit={int}, Represents the page size of the returned set, expressed as number of rows. Used to implement paging. Where a page size is not specified, default value is 1000. The max value for Limit is 5000.</param>
        /// <param name="page">optional - ?page={int}, Represents the page requested for the returned set. Used to implement paging. Where a page is not specified, default value is 1.</param>
        /// <param name="sequence">optional - ?sequence={int id}, Return a particular invoice based on the ID.</param>
        public System.Threading.Tasks.Task<ClientResult<object>> ListsInvoicesGetAsync(string limit = null, string page = null, string sequence = null)
        {
            // limit and page are passed through as strings, without range checks here. The
            // documented server limit of 5000 rows is enforced, if at all, by the server.
            var query_params = new Dictionary<string, string>()
            {
                {"limit", limit},
                {"page", page},
                {"sequence", sequence}
            };

            return GetAsync<object>(BuildUrlPath("api/v1/lists/invoices", query_params));
        }

        /// <summary>Create Person</summary>
        /// <param name="persons_create_person">Person's information</param>
        public System.Threading.Tasks.Task<ClientResult<PublicDocsPersonResponse>> PersonsPostAsync(PersonsCreatePerson persons_create_person)
        {
            return PostAsync<PersonsCreatePerson, PublicDocsPersonResponse>("api/v2/persons", persons_create_person);
        }

        /// <param name="person_id">required - The publicId of the person requested.</param>
        public System.Threading.Tasks.Task<ClientResult<PersonsReadPerson>> PersonGetAsync(string person_id)
        {
            return GetAsync<PersonsReadPerson>($"api/v2/persons/{person_id}");
        }

        /// <summary>Retrieve a list of firm staff</summary>
        public System.Threading.Tasks.Task<ClientResult<FirmStaffJson>> FirmStaffGetAsync()
        {
            return GetAsync<FirmStaffJson>("api/v1/lists/staff");
        }
        
        /// <summary>Returns the firm preferences for a firm</summary>
        public System.Threading.Tasks.Task<ClientResult<FirmPreferences>> FirmPreferencesGetAsync()
        {
            // The interpolated string has no placeholders, so it is a fixed path.
            return GetAsync<FirmPreferences>($"api/v1/preferences/firmpreferences");
        }

        /// <summary>Get the taskcode that has an invoice reference of 1 for cost recovery transactions</summary>
        public System.Threading.Tasks.Task<ClientResult<List<TaskCodeCostRecovery>>> TaskcodesCostRecoveryGetAsync()
        {
            return GetAsync<List<TaskCodeCostRecovery>>("api/v2/taskcodes/costrecovery");
        }

        /// <param name="is_conversion">optional - ?isConversion={true/false} to indicate that this is part of a data conversion routine</param>
        public System.Threading.Tasks.Task<ClientResult<SuccessResponseModel>> TaskcodesCostRecoveryPostAsync(CostRecoveryTaskCode cost_recovery_task_code, string is_conversion = null)
        {
            // isConversion is added only when a value is given. Otherwise the POST goes to the
            // bare path.
            var query_params = new Dictionary<string, string>()
            {
                {"isConversion", is_conversion}
            };

            return PostAsync<CostRecoveryTaskCode, SuccessResponseModel>(BuildUrlPath($"api/v2/taskcodes/costrecovery", query_params), cost_recovery_task_code);
        }

        /// <summary>Get the taskcode that has an invoice reference of 1 for fee transactions</summary>
        public System.Threading.Tasks.Task<ClientResult<List<TaskCodeFee>>> TaskcodesFeesGetAsync()
        {
            return GetAsync<List<TaskCodeFee>>("api/v2/taskcodes/fees");
        }

        /// <param name="is_conversion">optional - ?isConversion={true/false} to indicate that this is part of a data conversion routine</param>
        public System.Threading.Tasks.Task<ClientResult<SuccessResponseModel>> TaskcodesFeesPostAsync(FeeTaskCode fee_task_code, string is_conversion = null)
        {
            // Same as the cost recovery variant. isConversion appears in the URL only when
            // non-empty.
            var query_params = new Dictionary<string, string>()
            {
                {"isConversion", is_conversion}
            };

            return PostAsync<FeeTaskCode, SuccessResponseModel>(BuildUrlPath("api/v2/taskcodes/fees", query_params), fee_task_code);
        }

        /// <summary>Returns a list of tasks (or events) associated with a Matter for a specific Staff member and over a given period.</summary>
        /// <param name="matter_id">required - {Matter.ID} - required param expresses the Public ID of the Matter whose Tasks are being evaluated</param>
        /// <param name="staff_id">optional - ?staffId={staffId} optional param expresses the Public ID of the Staff member, whose Tasks are being evaluated. NOTE: If this parameter is not passed the firm tasks for the given period are being returned.</param>
        /// <param name="start">optional - ?start={date} optional date value that is used to specify the start date and time for the query</param>
        /// <param name="end">optional - ?end={date} optional date value that is used to specify the end date and time for the query</param>
        public System.Threading.Tasks.Task<ClientResult<List<DiaryTaskResponseItem>>> TasksGetAsync(string matter_id, string staff_id = null, string start = null, string end = null)
        {
            // matter_id goes through the same filtering as the optional parameters, so a missing
            // value produces a request without matterId rather than an error here.
            var query_params = new Dictionary<string, string>()
            {
                {"matterId", matter_id},
                {"staffId", staff_id},
                {"start", start},
                {"end", end}
            };
    
            return GetAsync<List<DiaryTaskResponseItem>>(BuildUrlPath("api/v1/tasks", query_params));
        }
    
        /// <summary>Create a new diary task</summary>
        /// <param name="diary_task_request">The diaryTaskRequest</param>
        public System.Threading.Tasks.Task<ClientResult<DiaryTaskResponseObject>> TaskPostAsync(DiaryTaskRequest diary_task_request)
        {
            return PostAsync<DiaryTaskRequest, DiaryTaskResponseObject>("api/v1/tasks", diary_task_request);
        }
        
        /// <summary>Get Tax Codes</summary>
        public System.Threading.Tasks.Task<ClientResult<List<TaxCode>>> TaxcodesGetAsync()
        {
            return GetAsync<List<TaxCode>>("api/v2/taxcodes");
        }
    }
}
