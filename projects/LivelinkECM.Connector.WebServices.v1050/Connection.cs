using LivelinkECM.Interfaces;
using LivelinkECM.Interfaces.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.Common;
using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV105;
using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105;
using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV105;
using PriraTor.PluginUtils.Common;
using Version = PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV105.Version;

namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices
{
    /// <summary>
    /// Initialise must run before any Connect method, since those log through _logger without a
    /// null check. A Connect method must run before any service operation, because the clients and
    /// token objects are only created there.
    /// </summary>
    public class Connection : ILapiConnection
    {
        #region Private members

        /// <summary>
        /// Prefix that GetErrorMessage puts in front of the stored message.
        /// </summary>
        private const string MODULE_NAME = "ConnectionV105_Class";

        /// <summary>
        /// Authentication client used for password login, token validation, impersonation and
        /// expiry lookups; like the other clients it is rebuilt by every Connect method.
        /// </summary>
        private AuthenticationV105.AuthenticationClient _authenticatonHandler;
        /// <summary>
        /// Assigned only in ConnectOtds. Its endpoint and SSL choice come from the separate service
        /// URL rather than the server address.
        /// </summary>
        private OTDSAuthentication.AuthenticationClient _otdsAuthenticatonHandler;
        /// <summary>
        /// Each service proxy declares its own OTAuthentication type, so one session token string
        /// is copied into the five token objects held in these fields. A call that takes one of
        /// them by ref may replace the object held in the field.
        /// </summary>
        private AuthenticationV105.OTAuthentication _authenticationToken;
        /// <summary>
        /// Content service client. Its binding alone uses MTOM, and its send and receive timeouts
        /// are rewritten before every upload and download.
        /// </summary>
        private ContentServiceV105.ContentServiceClient _contentServiceHandler;
        private ContentServiceV105.OTAuthentication _contentServiceToken;
        private DocumentManagementV105.DocumentManagementClient _documentManagementHandler;
        private DocumentManagementV105.OTAuthentication _documentManagementToken;
        private MemberServiceV105.MemberServiceClient _memberServiceHandler;
        private MemberServiceV105.OTAuthentication _memberServiceToken;
        private WorkflowServiceV105.WorkflowServiceClient _workflowServiceHandler;
        private WorkflowServiceV105.OTAuthentication _workflowServiceToken;
        
        /// <summary>
        /// Null until Connect, ConnectOtds or ImpersonateUser fetches it. IsConnected treats the
        /// session as expired locally only when this has a value in the past.
        /// </summary>
        private DateTime? _sessionExpiryDate;
        /// <summary>
        /// Message of the last caught exception. Initialise and Disconnect reset it to empty, and
        /// GetErrorMessage reads it.
        /// </summary>
        private string _lastErrorMessage;
        /// <summary>
        /// Server address with trailing slashes removed, as set by CreateServiceClients and
        /// returned by GetSessionInfo.
        /// </summary>
        private string _lastHostAddress;
        /// <summary>
        /// Records whether the current clients were built for Windows transport credentials, which
        /// only ConnectSso requests.
        /// </summary>
        private bool _usingWindowsAuthentication;
        /// <summary>
        /// Set by Initialise. The Connect methods, IsConnected and the upload and download helpers
        /// log through it, so it must be set before any of them runs.
        /// </summary>
        private IConnectorLogger _logger;

        /// <summary>
        /// These read-only properties expose each client through its service contract type instead
        /// of the generated client class.
        /// </summary>
        private MemberServiceV105.MemberService MemberService
        {
            get { return _memberServiceHandler; }
        }

        private WorkflowServiceV105.WorkflowService WorkflowService
        {
            get { return _workflowServiceHandler; }
        }

        private DocumentManagementV105.DocumentManagement DocumentManagement
        {
            get { return _documentManagementHandler; }
        }

        private ContentServiceV105.ContentService ContentService
        {
            get { return _contentServiceHandler; }
        }

        private AuthenticationV105.Authentication AuthenticationService
        {
            get { return _authenticatonHandler; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Starts with no known session expiry, so IsConnected relies on a server call until a
        /// Connect method fetches an expiry.
        /// </summary>
        public Connection()
        {
            _sessionExpiryDate = null;
        }

        /// <summary>
        /// Must run before any Connect method or IsConnected, which call _logger directly.
        /// </summary>
        public void Initialise(IConnectorLogger logger)
        {
            _logger = logger;
            _lastErrorMessage = "";
        }

        /// <summary>
        /// Drops every client and token reference. Afterwards SetAuthenticationToken and every
        /// service call would dereference null fields, so a Connect method must run again before
        /// further use.
        /// </summary>
        public void Disconnect()
        {
            _authenticationToken = null;

            _authenticatonHandler = null;

            _contentServiceHandler = null;
            _contentServiceToken = null;

            _documentManagementHandler = null;
            _documentManagementToken = null;

            _memberServiceHandler = null;
            _memberServiceToken = null;

            _workflowServiceHandler = null;
            _workflowServiceToken = null;

            _lastErrorMessage = "";
        }

        /// <summary>
        /// Builds the binding shared by all clients from three switches: HTTPS or plain HTTP,
        /// Windows credentials at the transport level or none, and MTOM encoding for file content
        /// or the default text encoding.
        /// </summary>
        private BasicHttpBinding CreateBasicHttpBinding(bool use_ssl, bool use_windows_auth, bool use_mtom_encoding)
        {
            BasicHttpBinding basicHttpBinding = null;

            // Four combinations. SSL with Windows gives Transport security with Windows
            // credentials. Plain HTTP with Windows gives TransportCredentialOnly, which
            // authenticates with Windows credentials but does not encrypt the channel. SSL without
            // Windows gives Transport security with no client credential. Plain HTTP without
            // Windows gives no transport security at all.
            if (use_windows_auth)
            {
                if (use_ssl)
                {
                    basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                    basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
                }
                else
                {
                    basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
                    basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
                }
            }
            else
            {
                if (use_ssl)
                {
                    basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
                    basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                }
                else
                {
                    basicHttpBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
                    basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                }
            }

            // Only the content service client passes true here. MTOM sends file bytes as binary
            // parts instead of base64 text in the XML, and Buffered mode holds each whole message
            // in memory.
            if (use_mtom_encoding)
            {
                basicHttpBinding.TransferMode = TransferMode.Buffered;
                basicHttpBinding.MessageEncoding = WSMessageEncoding.Mtom;
            }

            // Every size and reader quota is raised to Int32.MaxValue, so large files and long
            // node or member lists are not rejected by the smaller WCF defaults.
            basicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;
            basicHttpBinding.MaxBufferPoolSize = Int32.MaxValue;
            basicHttpBinding.MaxBufferSize = Int32.MaxValue;
            basicHttpBinding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            basicHttpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            basicHttpBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            basicHttpBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            basicHttpBinding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;

            // Fixed 20 s limits for open and close and 300 s for send and receive. The content
            // client's send and receive values are overwritten per transfer by the upload and
            // download helpers.
            basicHttpBinding.OpenTimeout = TimeSpan.FromSeconds(20);
            basicHttpBinding.ReceiveTimeout = TimeSpan.FromSeconds(300);
            basicHttpBinding.SendTimeout = TimeSpan.FromSeconds(300);
            basicHttpBinding.CloseTimeout = TimeSpan.FromSeconds(20);

            return basicHttpBinding;
        }

        /// <summary>
        /// Builds all five clients and fresh, empty token objects for one server. Every Connect
        /// method calls this first, so reconnecting discards the previous clients and tokens.
        /// </summary>
        private void CreateServiceClients(string server, bool use_single_sign_on)
        {
            // Trailing slashes are removed so the appended service paths join with a single slash.
            // A server string ending in "/" or "//" gives the same endpoints as one without.
            server = server.TrimEnd(new[] { '/' });
            // SSL is chosen only by the scheme prefix, compared without case, so "HTTPS" also
            // selects a Transport-secured binding. Any other prefix gets a plain HTTP binding.
            var use_ssl = server.StartsWith("https", StringComparison.OrdinalIgnoreCase);

            // New token objects start with no token string. SetAuthenticationToken fills them once
            // a token is known, so no service call should run before it.
            _authenticationToken = new AuthenticationV105.OTAuthentication();
            _contentServiceToken = new ContentServiceV105.OTAuthentication();
            _documentManagementToken = new DocumentManagementV105.OTAuthentication();
            _memberServiceToken = new MemberServiceV105.OTAuthentication();
            _workflowServiceToken = new WorkflowServiceV105.OTAuthentication();

            var authenticationBinding = CreateBasicHttpBinding(use_ssl, use_single_sign_on, false);
            var authenticationEndpoint = new EndpointAddress(server + "/cws/authentication.svc");
            // Each client gets its own binding instance, so later timeout changes on the content
            // client do not affect the other four.
            _authenticatonHandler = new AuthenticationV105.AuthenticationClient(authenticationBinding, authenticationEndpoint);

            // This is the one binding built with MTOM, because the content service carries the
            // file bytes for uploads and downloads.
            var contentServiceBinding = CreateBasicHttpBinding(use_ssl, use_single_sign_on, true);
            var contentServiceEndpoint = new EndpointAddress(server + "/cws/contentservice.svc");
            _contentServiceHandler = new ContentServiceV105.ContentServiceClient(contentServiceBinding, contentServiceEndpoint);

            var documentServiceBinding = CreateBasicHttpBinding(use_ssl, use_single_sign_on, false);
            var documentServiceEndpoint = new EndpointAddress(server + "/cws/documentmanagement.svc");
            _documentManagementHandler = new DocumentManagementV105.DocumentManagementClient(documentServiceBinding, documentServiceEndpoint);

            var memberServiceBinding = CreateBasicHttpBinding(use_ssl, use_single_sign_on, false);
            var memberServiceEndpoint = new EndpointAddress(server + "/cws/memberservice.svc");
            _memberServiceHandler = new MemberServiceV105.MemberServiceClient(memberServiceBinding, memberServiceEndpoint);

            var workflowServiceBinding = CreateBasicHttpBinding(use_ssl, use_single_sign_on, false);
            var workflowServiceEndpoint = new EndpointAddress(server + "/cws/workflowservice.svc");
            _workflowServiceHandler = new WorkflowServiceV105.WorkflowServiceClient(workflowServiceBinding, workflowServiceEndpoint);

            // Stored last, so these fields change only if every client above was created without
            // an exception.
            _usingWindowsAuthentication = use_single_sign_on;
            _lastHostAddress = server;
        }

        /// <summary>
        /// Copies one token string into the token object of every service, so all clients act for
        /// the same session. It must follow CreateServiceClients, which creates those objects.
        /// ConnectSso calls it with null, leaving every token string empty.
        /// </summary>
        private void SetAuthenticationToken(string token)
        {
            _authenticationToken.AuthenticationToken = token;
            _memberServiceToken.AuthenticationToken = token;
            _contentServiceToken.AuthenticationToken = token;
            _documentManagementToken.AuthenticationToken = token;
            _workflowServiceToken.AuthenticationToken = token;
        }

        /// <summary>
        /// Logs in with user name and password over bindings without Windows credentials. Returns
        /// false and keeps the exception message if client creation, authentication, the expiry
        /// lookup or the test call fails.
        /// </summary>
        public bool Connect(string server, string username, string password)
        {
            try
            {
                CreateServiceClients(server, false);

                // log into the server, and get the authentication token
                _logger.LogInfoDetail("Authenticating user");
                // The returned token string is shared by all services before any other call, so
                // the expiry lookup and the test call below both run as this user.
                var auth_token = _authenticatonHandler.AuthenticateUser(username, password);
                SetAuthenticationToken(auth_token);

                // get the session expiry date (from the authentication service)
                _logger.LogInfoDetail("Getting session expiry date");
                // Passing the token field by ref lets the call replace the authentication token
                // object. The returned expiry is stored for the local check in IsConnected.
                _sessionExpiryDate = _authenticatonHandler.GetSessionExpirationDate(ref _authenticationToken);

                // Call something simple here since Windows authentication just needs the first call
                _logger.LogInfoDetail("Testing connection");
                // A cheap member service call confirms that a second service accepts the shared
                // token, not only the authentication service. Its result is discarded.
                _memberServiceHandler.GetAuthenticatedUser(ref _memberServiceToken);
                return true;
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                _lastErrorMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Connects as the current Windows identity. Clients are built with Windows transport
        /// credentials and every token string is left empty. No session expiry is fetched, so
        /// _sessionExpiryDate keeps whatever value it already had.
        /// </summary>
        public bool ConnectSso(string server)
        {
            try
            {
                CreateServiceClients(server, true);
                SetAuthenticationToken(null);

                // Call something simple here since Windows authentication just needs the first call
                _logger.LogInfoDetail("Testing connection");
                // This call is the only check made on this path. No explicit login request is
                // sent, so any rejection surfaces here as an exception and the method returns
                // false.
                _memberServiceHandler.GetAuthenticatedUser(ref _memberServiceToken);
                return true;
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                _lastErrorMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Logs in through a separate authentication service at otds_service_url, then has the main
        /// authentication service validate that token. The token returned by the validation is the
        /// one shared by all service clients.
        /// </summary>
        public bool ConnectOtds(string server, string username, string password, string otds_service_url)
        {
            try
            {
                // The main clients are built without Windows credentials, and the separate
                // authentication client below gets its own binding.
                CreateServiceClients(server, false);

                var uri = new Uri(otds_service_url);
                // SSL for the separate client follows this URL's own scheme, independently of the
                // server address.
                bool use_ssl = string.Equals(uri.Scheme, "https", StringComparison.InvariantCultureIgnoreCase);
                // A URL without a path gets the default service path. For example, a URL whose
                // LocalPath is "/" trims to an empty string, so the relative path replaces it. A
                // URL with any non-empty path is used exactly as given.
                if ((uri.LocalPath == null) || (uri.LocalPath.TrimEnd(new[] {'/'}).Length == 0))
                    uri = new Uri(uri, "/otdsws/services/Authentication");
                // Built without Windows credentials, using the same quotas and default timeouts as
                // the other bindings.
                var otds_authenticatonBinding = CreateBasicHttpBinding(use_ssl, false, false);
                _otdsAuthenticatonHandler = new OTDSAuthentication.AuthenticationClient(otds_authenticatonBinding, new EndpointAddress(uri));

                // log into the server, and get the authentication token
                _logger.LogInfoDetail("Authenticating with OTDS service '" + uri.AbsolutePath + "'");
                // A fresh token object is passed by ref for the external call. Only the token
                // string the call returns is used afterwards.
                var otds_token = new OTDSAuthentication.OTAuthentication();
                var auth_token = _otdsAuthenticatonHandler.Authenticate(ref otds_token, username, password);

                // note that the authentication token returned from OTDS can't be directly used by the CWS
                // instead after retrieving we validate it with the authentication service, and the returned
                // token can be used properly
                _logger.LogInfoDetail("Validating user token");
                // ValidateUser runs on the main authentication client, whose token object is still
                // empty at this point. The token it returns replaces auth_token before it is
                // shared.
                auth_token = _authenticatonHandler.ValidateUser(auth_token);
                SetAuthenticationToken(auth_token);

                // get the session expiry date (from the authentication service)
                _logger.LogInfoDetail("Getting session expiry date");
                // Unlike Connect, no member service test call follows. Success means
                // authentication, validation and the expiry lookup all completed without an
                // exception.
                _sessionExpiryDate = _authenticatonHandler.GetSessionExpirationDate(ref _authenticationToken);

                return true;
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                _lastErrorMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Needs an existing session, because the current authentication token authorises the
        /// request. On success every service switches to the impersonated user's token and the
        /// expiry is refreshed. If the impersonation call fails, the old token stays in place. If
        /// only the expiry lookup fails, the new token is already in use but false is returned.
        /// </summary>
        public bool ImpersonateUser(string username)
        {
            try
            {
                // ask the server for someone else's impersonation token, and update ours
                var imp_token = _authenticatonHandler.ImpersonateUser(ref _authenticationToken, username);
                SetAuthenticationToken(imp_token);

                // update the session expiry date
                _sessionExpiryDate = _authenticatonHandler.GetSessionExpirationDate(ref _authenticationToken);
                return true;
            }
            catch (Exception e)
            {
                _logger.LogException(e);
                _lastErrorMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Two-stage check. A local test that can only conclude "not connected" comes first, then a
        /// round trip to the server through GetCurrentUser.
        /// </summary>
        public bool IsConnected()
        {
            // try to validate the current token - it will stay valid as long as we make
            // calls often enough to reset the authentication expiry date on the CWS
            try
            {
                // check that we have valid session info
                if (_authenticationToken != null && !String.IsNullOrEmpty(_authenticationToken.AuthenticationToken))
                {
                    // Example: with an expiry of 10:00 and local time 10:05, this returns false
                    // without any network call. With no token, no known expiry, or an expiry still
                    // ahead, control falls through to the server call.
                    if (_sessionExpiryDate.HasValue)
                    {
                        if (_sessionExpiryDate.Value < DateTime.Now)
                        {
                            // expiry date is in the past? Not connected any more.
                            return false;
                        }
                    }
                }

                // okay, we could be still connected.. let's check better.
                // try to make a call to the server to check the connection.
                var user = GetCurrentUser();

                // session still appears to be active (it would have thrown an exception
                // if there was a problem)
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the server check, including one from either of
                // GetCurrentUser's two member calls, reads as not connected, and its message is
                // kept.
                _logger.LogException(e);
                _lastErrorMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Streams a local file to the content service against a context id from document
        /// management, and returns the id string the service sends back. The file is opened
        /// read-only for the whole upload, and FileStream throws if it does not exist.
        /// </summary>
        private string UploadFileToContentService(string context_id, string file_path)
        {
            string return_id = "";

            var file_info = new FileInfo(file_path);
            using (var file_stream = new FileStream(file_path, FileMode.Open, FileAccess.Read))
            {
                // create file attributes
                var file_attrs = new FileAtts();
                // The file's creation and write times, name and byte length travel with the upload
                // as its attributes.
                file_attrs.CreatedDate = file_info.CreationTime;
                file_attrs.ModifiedDate = file_info.LastWriteTime;
                file_attrs.FileName = file_info.Name;
                file_attrs.FileSize = file_info.Length;

                // Update the timeout based on the file size
                _logger.LogInfoDetail($"Calculating timeout for file upload: FileLength={file_stream.Length}");
                // The timeout comes from FileUploadHelper and is based on the byte length. It
                // replaces the binding's 300 s default and stays there until the next upload or
                // download sets it again.
                var request_timeout = FileUploadHelper.CalculateRequestTimeout(file_stream.Length);
                _logger.LogInfoNormal($"Setting receive/send timeout = {request_timeout.TotalMilliseconds}ms");
                _contentServiceHandler.Endpoint.Binding.ReceiveTimeout = request_timeout;
                _contentServiceHandler.Endpoint.Binding.SendTimeout = request_timeout;

                // upload the file to the content service
                return_id = _contentServiceHandler.UploadContent(ref _contentServiceToken, context_id, file_attrs, file_stream);
            }

            // CreateDocument parses this string into the new document id. AddVersion ignores it.
            return return_id;
        }

        /// <summary>
        /// Writes the content for a context id to file_path. FileMode.Create creates the file or
        /// truncates an existing one.
        /// </summary>
        private void DownloadFileFromContentService(string context_id, string file_path)
        {
            // Resets the content client's timeouts to a fixed 300 s, so a longer timeout left by
            // an earlier large upload does not carry over to downloads.
            var request_timeout = TimeSpan.FromSeconds(300);
            _logger.LogInfoNormal($"Setting receive/send timeout = {request_timeout.TotalMilliseconds}ms");
            _contentServiceHandler.Endpoint.Binding.ReceiveTimeout = request_timeout;
            _contentServiceHandler.Endpoint.Binding.SendTimeout = request_timeout;

            using (var content_stream = _contentServiceHandler.DownloadContent(ref _contentServiceToken, context_id))
            {
                FileStream file_stream = new FileStream(file_path, FileMode.Create, FileAccess.Write);
                // Copies from the response stream to disk through a 65536-byte buffer.
                content_stream.CopyTo(file_stream, 65536);
                file_stream.Close();
            }
        }

        /// <summary>
        /// Creates a document in two server calls. Document management first builds a creation
        /// context holding the name, description, versioning mode and metadata under parent_id. The
        /// file upload to that context then completes the document and yields its id.
        /// </summary>
        public bool CreateDocument(
            int parent_volume_id,
            int parent_id,
            string name, 
            string file_path, 
            CategoryValue[] category_values, 
            string description,
            bool uses_advanced_versioning,
            bool inherit_categories,
            ref int new_document_id)
        {
            bool retVal = false;

            try
            {
                // The metadata can merge the parent's categories (when inherit_categories is true)
                // with the given category values. It is null when neither applies.
                var metadata = CreateObjectMetadata(category_values, parent_id, inherit_categories);
                var documentContextId = _documentManagementHandler.CreateDocumentContext(
                    ref _documentManagementToken,
                    parent_id,
                    name,
                    description,
                    uses_advanced_versioning,
                    metadata);

                string response = UploadFileToContentService(documentContextId, file_path);
                // The upload reply is parsed as the new document id. Int32.Parse throws on
                // non-numeric text, which lands in the catch and returns false with
                // new_document_id left unchanged.
                new_document_id = Int32.Parse(response);
                retVal = true;
            }
            catch (Exception ex)
            {
                // Failures in the create, version, workflow, fetch, delete and nickname operations
                // are not passed to the logger; only the message is kept for GetErrorMessage.
                _lastErrorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Adds a version to an existing document using the same context-then-upload pattern. When
        /// category values are given they become the version's metadata; with null category values,
        /// null metadata is passed.
        /// </summary>
        public bool AddVersion(
            NodeInfo document, 
            string file_path, 
            CategoryValue[] category_values, 
            string description, 
            bool is_major_version)
        {
            bool retVal = false;

            try
            {
                Metadata metadata = null;
                if (category_values != null)
                {
                    // One attribute group per category value, in the same order. Each group starts
                    // as the server template for that category ID and version and is filled in by
                    // CategoryHelper. Unlike CreateObjectMetadata, no parent categories are merged
                    // here.
                    metadata = new Metadata();
                    metadata.AttributeGroups = new AttributeGroup[category_values.Length];

                    var helper = new CategoryHelper();
                    helper.Initialise(_documentManagementHandler, _documentManagementToken);

                    for (int i = 0; i < category_values.Length; ++i)
                    {
                        var category = category_values[i];
                        AttributeGroup group;

                        helper.GetAttributeGroupTemplate(out group, category.ID, category.Version);
                        helper.PopulateAttributeGroupTemplate(group, category);

                        metadata.AttributeGroups[i] = group;
                    }
                }

                // A major version context is used only when the document uses advanced versioning
                // and a major version was requested. Every other combination adds an ordinary
                // version, including is_major_version true on a document without advanced
                // versioning.
                if (document.UsesAdvancedVersioning && is_major_version)
                {
                    var mvContextId = _documentManagementHandler.AddMajorVersionContext(ref _documentManagementToken, document.ID, metadata);
                    UploadFileToContentService(mvContextId, file_path);
                }
                else
                {
                    var vContextId = _documentManagementHandler.AddVersionContext(ref _documentManagementToken, document.ID, metadata);
                    UploadFileToContentService(vContextId, file_path);
                }
                // Success means both the context call and the upload returned without throwing.
                retVal = true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Starts a process from a workflow map with one document attached, and returns the new
        /// process id through new_workflow_id.
        /// </summary>
        public bool StartWorkflow(
            int volume_id, 
            int workflow_map_id, 
            int document_id, 
            ref int new_workflow_id)
        {
            bool retVal = false;

            try
            {
                // get the process definition for the workflow map
                ProcessDefinition definition = _workflowServiceHandler.GetProcessDefinition(ref _workflowServiceToken, workflow_map_id);

                // The attachment list holds only this document, with its id widened from int to
                // the long the service takes.
                long[] attachments = new long[] { document_id };

                // create the workflow
                ProcessInstance instance = _workflowServiceHandler.CreateProcess(ref _workflowServiceToken, definition, "", attachments, null);
                // The service's long ProcessID is cast down to the interface's int.
                new_workflow_id = (int)instance.ProcessID;
                retVal = true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts every node that ListNodes returns for the parent into NodeInfo. When the
        /// service returns null, the result is null rather than an empty array. Exceptions are not
        /// caught here.
        /// </summary>
        public NodeInfo[] GetSubNodes(NodeInfo parent_node)
        {
            NodeInfo[] subNodes = null;

            // get the list of subnodes of this node
            Node[] list = _documentManagementHandler.ListNodes(ref _documentManagementToken, parent_node.ID, false);
            if (list != null)
            {
                // convert to our own node format and add to list
                subNodes = new NodeInfo[list.Length];
                for (int i = 0; i < list.Length; ++i)
                {
                    subNodes[i] = ConvertNode(list[i]);
                }
            }

            return subNodes;
        }

        /// <summary>
        /// Downloads one version's content to file_path. Document management returns a context id
        /// for document_id and version_id, and the content service then streams the bytes to disk.
        /// </summary>
        public bool FetchVersion(int document_volume_id, int document_id, int version_id, string file_path)
        {
            bool retVal = false;

            try
            {
                string contextId = _documentManagementHandler.GetVersionContentsContext(ref _documentManagementToken, document_id, version_id);
                DownloadFileFromContentService(contextId, file_path);
                retVal = true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Exceptions from either member lookup reach the caller.
        /// </summary>
        public MemberInfo GetMemberByID(int user_id)
        {
            // get the member from the server by ID
            var member = _memberServiceHandler.GetMemberById(ref _memberServiceToken, user_id);
            // Stays empty for groups and any other non-user member type.
            string dept_name = "";

            // if it own type of user, then we need to get the department name
            if (member is MemberServiceV105.User)
            {
                // For users, a second lookup by DepartmentGroupID fetches the department record,
                // whose name becomes the Department field.
                var user = member as MemberServiceV105.User;
                var dept = _memberServiceHandler.GetMemberById(ref _memberServiceToken, user.DepartmentGroupID);
                dept_name = dept.Name;
            }

            // convert to our own member info format
            return ConvertMember(member, dept_name);
        }

        /// <summary>
        /// Searches users or groups whose chosen column starts with starts_with. The search covers
        /// the whole system when group_id is 0 and that group otherwise. Only one GetSearchResults
        /// call is made, so the result holds at most the single page it returns, with the page size
        /// set to 100.
        /// </summary>
        public MemberInfo[] SearchMembers(int group_id, SearchColumns search_column, string starts_with, bool search_groups)
        {
            MemberInfo[] memberInfos = null;
            MemberServiceV105.MemberSearchOptions msOptions = new MemberServiceV105.MemberSearchOptions();
            // A SearchColumns value with no case here leaves Column at the MemberSearchOptions
            // default.
            switch (search_column)
            {
                case SearchColumns.Name: msOptions.Column = MemberServiceV105.SearchColumn.NAME; break;
                case SearchColumns.FirstName: msOptions.Column = MemberServiceV105.SearchColumn.FIRSTNAME; break;
                case SearchColumns.LastName: msOptions.Column = MemberServiceV105.SearchColumn.LASTNAME; break;
                case SearchColumns.Email: msOptions.Column = MemberServiceV105.SearchColumn.MAILADDRESS; break;
            }

            // Example: group_id 0 with search_groups false searches users system-wide, while
            // group_id 42 with search_groups true searches groups within group 42. A negative
            // group_id also selects group scope.
            msOptions.Filter = (search_groups) ? MemberServiceV105.SearchFilter.GROUP : MemberServiceV105.SearchFilter.USER;
            msOptions.Scope = (group_id == 0) ? MemberServiceV105.SearchScope.SYSTEM : MemberServiceV105.SearchScope.GROUP;
            msOptions.Matching = MemberServiceV105.SearchMatching.STARTSWITH;
            msOptions.PageSize = 100;
            msOptions.GroupID = group_id;
            msOptions.Search = starts_with;

            // perform the search
            MemberServiceV105.PageHandle ph = _memberServiceHandler.SearchForMembers(ref _memberServiceToken, msOptions);
            // The page handle from the search is what selects the results to fetch.
            MemberServiceV105.MemberSearchResults msResults = _memberServiceHandler.GetSearchResults(ref _memberServiceToken, ph);

            // convert results to our-own member info format
            if (msResults.Members != null)
            {
                // When the results have no Members array, the method returns null rather than an
                // empty array.
                memberInfos = new MemberInfo[msResults.Members.Length];

                string group_name = "";
                // The group's name is fetched once and passed as the department for every result,
                // but ConvertMember applies it only to users. For group_id 0 or below, the
                // department stays empty.
                if (group_id > 0)
                {
                    group_name = (_memberServiceHandler.GetMemberById(ref _memberServiceToken, group_id) as MemberServiceV105.Group).Name;
                }

                for (int i = 0; i < msResults.Members.Length; i++)
                {
                    memberInfos[i] = ConvertMember(msResults.Members[i], group_name);
                }
            }

            return memberInfos;
        }

        /// <summary>
        /// Returns the members of the signed-in user's department, each tagged with that
        /// department's name. It makes three member service calls and catches nothing. Returns null
        /// when ListMembers returns null.
        /// </summary>
        public MemberInfo[] GetUsers(string domain)
        {
            MemberInfo[] memberInfos = null;

            var current_user = _memberServiceHandler.GetAuthenticatedUser(ref _memberServiceToken);
            var department = _memberServiceHandler.GetMemberById(ref _memberServiceToken, current_user.DepartmentGroupID);
            var users = _memberServiceHandler.ListMembers(ref _memberServiceToken, department.ID);
            if (users != null)
            {
                memberInfos = new MemberInfo[users.Length];
                for (int i = 0; i < users.Length; i++)
                {
                    memberInfos[i] = ConvertMember(users[i], department.Name);
                }
            }
            return memberInfos;
        }

        /// <summary>
        /// Creates a compound document from a server-side node template of type "CompoundDoc" under
        /// parent_id, renamed to document_name and optionally given category metadata. The created
        /// node's id comes back through out_document_id.
        /// </summary>
        public bool CreateCompoundDocument(int volume_id, int parent_id, string document_name, CategoryValue[] category_values,
                                           ref int out_document_id)
        {
            bool retVal = false;

            try
            {
                // create the category template
                var template = _documentManagementHandler.GetNodeTemplate(ref _documentManagementToken, parent_id, "CompoundDoc");
                // Only the name is changed on the template; every other field is sent back as the
                // server filled it.
                template.Name = document_name;

                // populate with category info
                if (category_values != null)
                {
                    // Uses the same per-category filling as AddVersion. The template's metadata is
                    // replaced only when category values are given; otherwise the template's own
                    // metadata is kept.
                    var metadata = new Metadata();
                    metadata.AttributeGroups = new AttributeGroup[category_values.Length];

                    var helper = new CategoryHelper();
                    helper.Initialise(_documentManagementHandler, _documentManagementToken);

                    for (int i = 0; i < category_values.Length; ++i)
                    {
                        var category = category_values[i];
                        AttributeGroup group;

                        helper.GetAttributeGroupTemplate(out group, category.ID, category.Version);
                        helper.PopulateAttributeGroupTemplate(group, category);

                        metadata.AttributeGroups[i] = group;
                    }

                    template.Metadata = metadata;
                }

                // create the compound document
                var node = _documentManagementHandler.CreateNode(ref _documentManagementToken, template);
                out_document_id = (int)node.ID;

                retVal = true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Creates a folder under parent_node with an empty description and optional category
        /// metadata, returning its id through out_folder_id.
        /// </summary>
        public bool CreateFolder(
            NodeInfo parent_node, 
            string folder_name, 
            CategoryValue[] category_values, 
            ref int out_folder_id)
        {
            bool retVal = false;

            try
            {
                // Uses the same per-category filling as AddVersion, and parent categories are not
                // merged here.
                Metadata metadata = null;
                if (category_values != null)
                {
                    metadata = new Metadata();
                    metadata.AttributeGroups = new AttributeGroup[category_values.Length];

                    var helper = new CategoryHelper();
                    helper.Initialise(_documentManagementHandler, _documentManagementToken);

                    for (int i = 0; i < category_values.Length; ++i)
                    {
                        var category = category_values[i];
                        AttributeGroup group;

                        helper.GetAttributeGroupTemplate(out group, category.ID, category.Version);
                        helper.PopulateAttributeGroupTemplate(group, category);

                        metadata.AttributeGroups[i] = group;
                    }
                }

                // create the folder
                var node = _documentManagementHandler.CreateFolder(ref _documentManagementToken, parent_node.ID, folder_name, "", metadata);
                out_folder_id = (int)node.ID;

                retVal = true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds document metadata from two sources. With inherit_categories, the parent node's
        /// metadata is fetched and used as the base. Each category value is then either merged into
        /// a matching parent group or appended as a new group. Returns null when inheritance is off
        /// and no category values are given.
        /// </summary>
        private Metadata CreateObjectMetadata(CategoryValue[] category_values, int parent_id, bool inherit_categories)
        {
            Metadata metadata = null;

            // if we want to inherit the parent's categories, get those from the server
            if (inherit_categories)
            {
                // The parent's Metadata object is used directly as the base, so the merges below
                // modify that returned object.
                _logger.LogInfoNormal($"Getting parent metadata: NodeId={parent_id}");
                metadata = _documentManagementHandler.GetNode(ref _documentManagementToken, parent_id).Metadata;
            }

            if (category_values != null && category_values.Length > 0)
            {
                // With inheritance off, or a parent that has no metadata, an empty Metadata is
                // started for the new groups.
                if (metadata == null)
                {
                    metadata = new Metadata();
                }

                var helper = new CategoryHelper();
                helper.Initialise(_documentManagementHandler, _documentManagementToken);

                foreach (var category in category_values)
                {
                    AttributeGroup group;
                    bool group_in_metadata = false;

                    // get the group structure for this category
                    _logger.LogInfoNormal($"Getting category template: NodeId={category.ID}");
                    // The template is fetched and filled for every category, even when a parent
                    // group with the same key is used in its place below; the template's Key is
                    // what the match compares.
                    helper.GetAttributeGroupTemplate(out group, category.ID, category.Version);
                    helper.PopulateAttributeGroupTemplate(group, category);

                    // check to see if this category group already exists; if so, reuse it instead
                    // note that checking for pointer equality here doesn't work since they're 
                    // different instances
                    if (metadata.AttributeGroups != null && metadata.AttributeGroups.Any(item => item.Key == group.Key))
                    {
                        // Example: the parent carries a group with key K and a category value also
                        // maps to K, so the parent's group instance is taken and repopulated, and
                        // the list keeps a single K group. A category whose key the parent lacks
                        // skips this branch and is appended, growing the list by one.
                        _logger.LogInfoNormal($"Matched parent category '{group.DisplayName}'");
                        group = metadata.AttributeGroups.First(item => item.Key == group.Key);
                        group_in_metadata = true;
                    }

                    _logger.LogInfoNormal("Populating category attributes");
                    // Fills whichever group was chosen, so values from category_values overwrite
                    // the inherited values in a matched parent group.
                    helper.PopulateAttributeGroupTemplate(group, category);

                    // if we're using a new Attribute group, add it to the list
                    if (!group_in_metadata)
                    {
                        // The array is copied to a local because a property cannot be passed by
                        // ref. ArrayUtil.Append works on the local, and the result is stored back
                        // on the metadata.
                        var groups = metadata.AttributeGroups;
                        ArrayUtil.Append(ref groups, group);
                        metadata.AttributeGroups = groups;
                    }
                }
            }

            return metadata;
        }

        /// <summary>
        /// Fetches one node by id and converts it. Exceptions from the service are not caught.
        /// </summary>
        public NodeInfo GetNode(int node_volume_id, int node_id)
        {
            var node = _documentManagementHandler.GetNode(ref _documentManagementToken, node_id);
            return ConvertNode(node);
        }

        public CategoryInfo[] GetNodeCategories(int node_volume_id, int node_id)
        {
            // Every call to this method throws on this connector, whatever the arguments.
            throw new Exception("GetNodeCategories is not supported for web services.");
        }

        /// <summary>
        /// Converts a category definition into CategoryInfo. When the definition has no attributes,
        /// the returned object has no name, id or version set either.
        /// </summary>
        public CategoryInfo GetCategory(int category_volume_id, int category_id, int category_version)
        {
            // get the category definition
            var definition = _documentManagementHandler.GetCategoryDefinition(ref _documentManagementToken, category_id);

            // convert it to our own format
            var info = new CategoryInfo();
            if (definition.Attributes != null)
            {
                info.Name = definition.DisplayName;
                info.ID = (int)definition.ID;
                // The version is read from the definition's key: split on '.', take the second
                // part and drop trailing ':' characters. For example, a key "abc.2:" splits into
                // "abc" and "2:", giving version 2. A key with no '.' throws
                // IndexOutOfRangeException.
                info.Version = int.Parse(definition.Key.Split(new[] { '.' })[1].TrimEnd(':'));

                int num_attributes = definition.Attributes.Length;
                info.Attributes = new AttributeInfo[num_attributes];
                for (int i = 0; i < num_attributes; ++i)
                {
                    var attribute = definition.Attributes[i];
                    // A set attribute becomes one AttributeInfo of type Set, whose child
                    // attributes are converted one by one. Every other attribute goes straight
                    // through GetPrimitiveAttributeInfo.
                    if (attribute is SetAttribute)
                    {
                        var setAttr = (attribute as SetAttribute);
                        AttributeInfo attrInfo = new AttributeInfo();

                        attrInfo.DisplayName = setAttr.DisplayName;
                        attrInfo.Required = setAttr.Required.GetValueOrDefault() == true;
                        attrInfo.MaxValues = (int)setAttr.MaxValues;
                        attrInfo.MinValues = (int)setAttr.MinValues;
                        attrInfo.Type = AttributeTypes.Set;

                        var setAttributes = new List<AttributeInfo>();
                        foreach (var att in setAttr.Attributes)
                        {
                            setAttributes.Add(GetPrimitiveAttributeInfo(att));
                        }

                        var rowInfo = new RowInfo();
                        rowInfo.Attributes = setAttributes.ToArray();
                        // Values holds a single row, built from the set's child attribute
                        // definitions.
                        attrInfo.Values = new RowInfo[] { rowInfo };

                        info.Attributes[i] = attrInfo;
                    }
                    else
                    {
                        info.Attributes[i] = GetPrimitiveAttributeInfo(attribute);
                    }
                }
            }

            return info;
        }

        /// <summary>
        /// Maps one attribute definition to AttributeInfo by its runtime type name. A type name
        /// with no case here leaves Type, ValidValues and Values unset, but still receives the
        /// common fields at the end.
        /// </summary>
        private static AttributeInfo GetPrimitiveAttributeInfo(DocumentManagementV105.Attribute attribute)
        {
            AttributeInfo info = new AttributeInfo();

            switch (attribute.GetType().Name)
            {
                case "BooleanAttribute":
                    BooleanAttribute boolAttr = (attribute as BooleanAttribute);
                    info.Values = boolAttr.Values;
                    info.Type = AttributeTypes.Boolean;
                    break;

                case "DateAttribute":
                    DateAttribute dateAttr = (attribute as DateAttribute);
                    // Where a type can restrict its choices, a non-null ValidValues selects the
                    // matching ValidValues variant, and null selects the plain type. For example,
                    // an IntegerAttribute with ValidValues null becomes Integer.
                    info.Type = (dateAttr.ValidValues == null) ? AttributeTypes.Date : AttributeTypes.DateValidValues;
                    info.ValidValues = dateAttr.ValidValues;
                    info.Values = dateAttr.Values;
                    info.ShowTime = dateAttr.ShowTime.GetValueOrDefault() == true;
                    break;

                case "IntegerAttribute":
                    IntegerAttribute intAttr = (attribute as IntegerAttribute);
                    info.Type = (intAttr.ValidValues == null) ? AttributeTypes.Integer : AttributeTypes.IntegerValidValues;
                    info.ValidValues = intAttr.ValidValues;
                    info.Values = intAttr.Values;
                    break;

                case "MultiLineAttribute":
                    MultiLineAttribute multiAttr = (attribute as MultiLineAttribute);
                    info.Type = AttributeTypes.MultiLine;
                    // Columns and Rows here, and AllowGroups below, are read with .Value, so a
                    // null in any of them throws InvalidOperationException.
                    info.Columns = multiAttr.Columns.Value;
                    info.Rows = multiAttr.Rows.Value;
                    info.Values = multiAttr.Values;
                    break;
                
                case "RealAttribute":
                    RealAttribute realAttr = (attribute as RealAttribute);
                    info.Type = (realAttr.ValidValues == null) ? AttributeTypes.Float : AttributeTypes.FloatValidValues;
                    info.ValidValues = realAttr.ValidValues;
                    info.Values = realAttr.Values;
                    break;

                case "StringAttribute":
                    StringAttribute stringAttr = (attribute as StringAttribute);
                    info.Type = (stringAttr.ValidValues == null) ? AttributeTypes.String : AttributeTypes.StringValidValues;
                    info.ValidValues = stringAttr.ValidValues;
                    // A missing display length or maximum length becomes 0.
                    info.DisplayLength = !stringAttr.DisplayLength.HasValue ? 0 : stringAttr.DisplayLength.Value;
                    info.Length = !stringAttr.MaxLength.HasValue ? 0 : stringAttr.MaxLength.Value;
                    info.Values = stringAttr.Values;
                    break;

                case "UserAttribute":
                    UserAttribute userAttr = (attribute as UserAttribute);
                    info.Type = AttributeTypes.UserSelection;
                    info.ValidValues = userAttr.ValidValues;
                    info.AllowGroups = userAttr.AllowGroups.Value;
                    info.Values = userAttr.Values;
                    break;
            }

            // Common fields for every attribute. Required counts only an explicit true, while
            // MaxValues and MinValues must be present or .Value throws.
            info.DisplayName = attribute.DisplayName;
            info.Required = attribute.Required.GetValueOrDefault() == true;
            info.MaxValues = (int)attribute.MaxValues.Value;
            info.MinValues = (int)attribute.MinValues.Value;

            return info;
        }

        /// <summary>
        /// Deletes the node with object_id, returning false and keeping the message if the service
        /// call throws.
        /// </summary>
        public bool DeleteNode(int object_volume_id, int object_id)
        {
            bool retVal = false;

            try
            {
                _documentManagementHandler.DeleteNode(ref _documentManagementToken, object_id);
                retVal = true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Exposes the current token string and the host address recorded at connect time. Before
        /// any Connect method, or after Disconnect, _authenticationToken is null and this throws
        /// NullReferenceException.
        /// </summary>
        public SessionInfo GetSessionInfo()
        {
            return new SessionInfo(_authenticationToken.AuthenticationToken, _lastHostAddress);
        }

        /// <summary>
        /// Two calls: one for the signed-in user, then one for that user's department group to get
        /// its name. IsConnected relies on this throwing once the session is no longer accepted.
        /// </summary>
        public MemberInfo GetCurrentUser()
        {
            var user = _memberServiceHandler.GetAuthenticatedUser(ref _memberServiceToken);
            var department = _memberServiceHandler.GetMemberById(ref _memberServiceToken, user.DepartmentGroupID);
            return ConvertMember(user, department.Name);
        }

        /// <summary>
        /// Maps each workspace type to the root node name the service takes. Any other enum value
        /// returns null without a server call.
        /// </summary>
        public NodeInfo GetWorkspacesInfo(WorkspaceTypes workspace_type)
        {
            NodeInfo nodeInfo = null;

            Node node = null;
            switch (workspace_type)
            {
                case WorkspaceTypes.CategoryWorkspace:
                    node = _documentManagementHandler.GetRootNode(ref _documentManagementToken, "CategoriesWS");
                    nodeInfo = ConvertNode(node);
                    break;
                case WorkspaceTypes.EnterpriseWorkspace:
                    node = _documentManagementHandler.GetRootNode(ref _documentManagementToken, "EnterpriseWS");
                    nodeInfo = ConvertNode(node);
                    break;
                case WorkspaceTypes.PersonalWorkspace:
                    node = _documentManagementHandler.GetRootNode(ref _documentManagementToken, "PersonalWS");
                    nodeInfo = ConvertNode(node);
                    break;
            }

            return nodeInfo;
        }

        public string GetErrorMessage()
        {
            // For example, after a failure with message "Access denied" this returns
            // "ConnectionV105_Class: Access denied". With no stored error, the result ends in ":
            // ".
            return $"{MODULE_NAME}: {_lastErrorMessage}";
        }

        #endregion

        #region Conversion and utility methods

        /// <summary>
        /// Id, display name and group flag come from every member. Names, email and department come
        /// only from members whose Type string is "User". IsGroup is true only when Type is exactly
        /// "Group".
        /// </summary>
        private MemberInfo ConvertMember(MemberServiceV105.Member member, string department)
        {
            MemberInfo memberinfo = new MemberInfo();

            memberinfo.ID = (int)member.ID;
            memberinfo.UserName = member.DisplayName;
            memberinfo.IsGroup = member.Type == "Group";

            // Note that we can't just do a type == typeof(x) check as the WCS uses derived types
            // which don't match.
            if (member.Type == "User")
            {
                // The as-cast relies on members typed "User" being instances of the User class.
                var user = (member as MemberServiceV105.User);
                memberinfo.LastName = user.LastName;
                memberinfo.FirstName = user.FirstName;
                memberinfo.Email = user.Email;
                memberinfo.Department = department;
            }

            return memberinfo;
        }

        /// <summary>
        /// Copies identity, display type, container flag, volume, permissions and, for documents,
        /// version details into NodeInfo. Catalog and Permissions are dereferenced without checks,
        /// so the node must carry both.
        /// </summary>
        private NodeInfo ConvertNode(DocumentManagementV105.Node node)
        {
            NodeInfo nodeinfo = new NodeInfo();

            nodeinfo.Name = node.Name;
            nodeinfo.ID = (int)node.ID;
            nodeinfo.Display = (DisplayTypes)node.Catalog.Value;
            nodeinfo.Container = (node.ContainerInfo != null);

            // Any type not matched below stays Invalid. The workspace roots, folders and the
            // listed generic type all map to Generic.
            nodeinfo.SubType = NodeTypes.Invalid;
            switch (node.Type)
            {
                case "CategoryWS":
                case "GenericNode:133":
                    nodeinfo.SubType = NodeTypes.Generic;
                    break;

                case "EnterpriseWS":
                    nodeinfo.SubType = NodeTypes.Generic;
                    break;

                case "PersonalWS":
                    nodeinfo.SubType = NodeTypes.Generic;
                    break;

                case "Folder":
                    nodeinfo.SubType = NodeTypes.Generic;
                    break;

                case "Document":
                    nodeinfo.SubType = NodeTypes.Document;
                    break;

                case "CompoundDoc":
                    nodeinfo.SubType = NodeTypes.CompoundDocument;
                    break;

                case "Alias":
                    nodeinfo.SubType = NodeTypes.Alias;
                    break;

                case "Category":
                    nodeinfo.SubType = NodeTypes.Category;
                    break;

                case "CategoryFolder":
                    nodeinfo.SubType = NodeTypes.CategoryFolder;
                    break;

                case "WFMap":
                    nodeinfo.SubType = NodeTypes.WorkflowMap;
                    break;

                case "Project":
                    nodeinfo.SubType = NodeTypes.Project;
                    break;

                case "TransactionBinder":
                    nodeinfo.SubType = NodeTypes.TransactionBinder;
                    break;
            }

            // VolumeID is cast down to the interface's int.
            nodeinfo.VolumeId = (int)node.VolumeID;

            // permissions
            nodeinfo.PermCreateNode = node.Permissions.AddItemsPermission;
            nodeinfo.PermDelete = node.Permissions.DeletePermission;
            nodeinfo.PermSee = node.Permissions.SeePermission;
            nodeinfo.PermSeeContents = node.Permissions.SeeContentsPermission;

            // Version fields are filled only for documents. File type and the major and minor
            // numbers come from the last entry in the Versions array, and stay unset when that
            // array is null or empty.
            if (nodeinfo.SubType == NodeTypes.Document)
            {
                nodeinfo.VersionNum = (int)node.VersionInfo.VersionNum;
                nodeinfo.UsesAdvancedVersioning = node.VersionInfo.AdvancedVersionControl;
                if (node.VersionInfo.Versions != null && node.VersionInfo.Versions.Length > 0)
                {
                    int i = node.VersionInfo.Versions.Length - 1;
                    var version_info = node.VersionInfo.Versions[i];
                    nodeinfo.FileType = version_info.FileType;
                    nodeinfo.Major = (int)version_info.VerMajor;
                    nodeinfo.Minor = (int)version_info.VerMinor;
                }
            }

            return nodeinfo;
        }

        /// <summary>
        /// Read-modify-write: the whole node is fetched, only Nickname is changed, and the full
        /// node is sent back with UpdateNode.
        /// </summary>
        public bool UpdateNickname(int volume_id, int node_id, string nickname)
        {
            bool retVal;

            try
            {
                var node = _documentManagementHandler.GetNode(ref _documentManagementToken, node_id);
                node.Nickname = nickname;
                _documentManagementHandler.UpdateNode(ref _documentManagementToken, node);
                retVal = true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Returns null both when the service returns no node and when the call throws. Only the
        /// second case sets the error message.
        /// </summary>
        public NodeInfo GetNodeByName(NodeInfo parent_node, string node_name)
        {
            NodeInfo nodeInfo = null;
            try
            {
                var node = _documentManagementHandler.GetNodeByName(ref _documentManagementToken, parent_node.ID, node_name);
                if (node != null)
                {
                    nodeInfo = ConvertNode(node);
                }
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                nodeInfo = null;
            }
            return nodeInfo;
        }
        #endregion
    }
}
