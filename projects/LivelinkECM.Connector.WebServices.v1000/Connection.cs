/*
 * Implements a connection to a content server through its SOAP web services, with one WCF client
 * per service (authentication, content, document management, member and workflow), all built from
 * a single server base address. Initialise must run first to supply the logger. Connect or
 * ConnectSso then builds the clients and makes a test call. After login, the token string is
 * copied into a separate authentication header object for each service, and every call passes that
 * object by ref. File bytes move in two steps: a document management call returns a context id,
 * and the content service then uploads or downloads against that id. The bool-returning operations
 * other than ConnectOtds, and GetNodeByName, catch exceptions, keep the message for
 * GetErrorMessage and return false or null; the other lookups let exceptions reach the caller.
 */
namespace PriraTor.Plugins.LivelinkECM.Connectors.WebServices
{
  using PriraTor.PluginUtils.Common;
  using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.AuthenticationV100;
  using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.Common;
  using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV100;
  using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100;
  using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.MemberServiceV100;
  using PriraTor.Plugins.LivelinkECM.Connectors.WebServices.WorkflowServiceV100;
  using global::LivelinkECM.Interfaces;
  using global::LivelinkECM.Interfaces.Classes;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.ServiceModel;

  /// <summary>
  /// Defines an API for communicating with AlraVia Content Server Web Services.
  /// </summary>
  public class Connection : ILapiConnection
  {
    /// <summary>
    /// Prefix that GetErrorMessage puts before the stored message.
    /// </summary>
    private const string MODULE_NAME = "ConnectionV10_Class";

    /// <summary>
    /// One client per service endpoint, each paired with its own authentication header object
    /// below. Every generated proxy namespace declares its own OTAuthentication type, so the same
    /// token string has to be held five times.
    /// </summary>
    private AuthenticationClient _authenticatonHandler;
    private AuthenticationV100.OTAuthentication _authenticationToken;
    private ContentServiceClient _contentServiceHandler;
    private PriraTor.Plugins.LivelinkECM.Connectors.WebServices.ContentServiceV100.OTAuthentication _contentServiceToken;
    private DocumentManagementClient _documentManagementHandler;
    private PriraTor.Plugins.LivelinkECM.Connectors.WebServices.DocumentManagementV100.OTAuthentication _documentManagementToken;
    private MemberServiceClient _memberServiceHandler;
    private MemberServiceV100.OTAuthentication _memberServiceToken;
    private WorkflowServiceClient _workflowServiceHandler;
    private WorkflowServiceV100.OTAuthentication _workflowServiceToken;

    /// <summary>
    /// Cached session expiry used by IsConnected to skip a server round trip. It is refreshed only
    /// after a username/password login or an impersonation; ConnectSso leaves it unchanged.
    /// </summary>
    private DateTime? _sessionExpiryDate;
    /// <summary>
    /// Message of the last caught exception. It is reset to empty by Initialise and Disconnect and
    /// read through GetErrorMessage.
    /// </summary>
    private string _lastErrorMessage;
    /// <summary>
    /// Server base address with trailing slashes removed, as set by CreateServiceClients.
    /// GetSessionInfo returns it.
    /// </summary>
    private string _lastHostAddress;
    /// <summary>
    /// Records whether the clients were built for Windows authentication; CreateServiceClients sets
    /// it on every connect.
    /// </summary>
    private bool _usingWindowsAuthentication;
    private IConnectorLogger _logger;

    public Connection()
    {
      // With no cached expiry, IsConnected asks the server until a login has stored one.
      _sessionExpiryDate = null;
    }

    #region ServiceHandlers

    /// <summary>
    /// These properties return the same client objects as the fields, typed as MemberService,
    /// WorkflowService and so on.
    /// </summary>
    private MemberService MemberService
    {
      get
      {
        return _memberServiceHandler;
      }
    }

    private WorkflowService WorkflowService
    {
      get
      {
        return _workflowServiceHandler;
      }
    }

    private DocumentManagement DocumentManagement
    {
      get
      {
        return _documentManagementHandler;
      }
    }

    private ContentService ContentService
    {
      get
      {
        return _contentServiceHandler;
      }
    }

    private Authentication AuthenticationService
    {
      get
      {
        return _authenticatonHandler;
      }
    }

    #endregion ServiceHandlers

    /// <summary>
    /// Initialises the LAPI connection. This must be performed prior to
    /// calling Connect()
    /// </summary>
    public void Initialise(IConnectorLogger logger)
    {
      // Must be set before any Connect call, because the connect and IsConnected catch blocks log
      // through this logger.
      _logger = logger;
      _lastErrorMessage = "";
    }

    /// <summary>
    /// Closes the server connection.
    /// </summary>
    public void Disconnect()
    {
      // Dropping the token makes IsConnected skip its cached fast path. Its fallback
      // GetCurrentUser call then hits a null client and throws, so IsConnected returns false. The
      // cached expiry date is left as it was, but the null-token check ignores it.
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
    /// Builds one of four security modes from the SSL and Windows-auth flags. Windows auth over
    /// HTTPS uses Transport. Windows auth over plain HTTP uses TransportCredentialOnly, which sends
    /// the Windows credentials at the HTTP level without TLS. Without Windows auth, HTTPS uses
    /// Transport with no client credential and HTTP uses None.
    /// </summary>
    private BasicHttpBinding CreateBasicHttpBinding(bool use_ssl, bool use_windows_auth, bool use_mtom_encoding)
    {
      BasicHttpBinding binding = null;

      if (use_windows_auth)
      {
        if (use_ssl)
        {
          binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
          binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
        }
        else
        {
          binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly);
          binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;
        }
      }
      else
      {
        if (use_ssl)
        {
          binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
          binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
        }
        else
        {
          binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
          binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
        }
      }

      // Only the content service client asks for MTOM. It carries file bytes as a stream, and the
      // other services exchange ordinary XML messages.
      if (use_mtom_encoding)
      {
        binding.TransferMode = TransferMode.Buffered;
        binding.MessageEncoding = WSMessageEncoding.Mtom;
      }

      // Every size and reader quota is raised to int.MaxValue so that large file transfers and
      // large node listings are not rejected by WCF's much smaller default limits.
      binding.MaxReceivedMessageSize = int.MaxValue;
      binding.MaxBufferPoolSize = int.MaxValue;
      binding.MaxBufferSize = int.MaxValue;
      binding.ReaderQuotas.MaxDepth = int.MaxValue;
      binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
      binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
      binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
      binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
      // Opening and closing a channel may take 20 seconds; sending and receiving may take 5
      // minutes. The upload and download helpers later overwrite the send and receive values on
      // the content service binding.
      binding.OpenTimeout = TimeSpan.FromSeconds(20);
      binding.ReceiveTimeout = TimeSpan.FromSeconds(300); //5mins
      binding.SendTimeout = TimeSpan.FromSeconds(300);    //5mins
      binding.CloseTimeout = TimeSpan.FromSeconds(20);

      return binding;
    }

    private void CreateServiceClients(string server, bool use_windows_authentication)
    {
      server = server.TrimEnd('/');
      bool use_ssl = server.StartsWith("https", StringComparison.OrdinalIgnoreCase);

      // Fresh, empty header objects replace any left from an earlier connection.
      // SetAuthenticationToken fills them after login.
      _authenticationToken = new AuthenticationV100.OTAuthentication();
      _contentServiceToken = new ContentServiceV100.OTAuthentication();
      _documentManagementToken = new DocumentManagementV100.OTAuthentication();
      _memberServiceToken = new MemberServiceV100.OTAuthentication();
      _workflowServiceToken = new WorkflowServiceV100.OTAuthentication();

      // [Authentication]
      var auth_binding = CreateBasicHttpBinding(use_ssl, use_windows_authentication, false);
      _authenticatonHandler = new AuthenticationClient(auth_binding, new EndpointAddress(server + "/les-services/authentication.svc"));

      // [ContentService]
      var cs_binding = CreateBasicHttpBinding(use_ssl, use_windows_authentication, true);
      _contentServiceHandler = new ContentServiceClient(cs_binding, new EndpointAddress(server + "/les-services/contentservice.svc"));

      // [DocumentManagement]
      var dm_binding = CreateBasicHttpBinding(use_ssl, use_windows_authentication, false);
      _documentManagementHandler = new DocumentManagementClient(dm_binding, new EndpointAddress(server + "/les-services/documentmanagement.svc"));

      // [MemberService]
      var ms_binding = CreateBasicHttpBinding(use_ssl, use_windows_authentication, false);
      _memberServiceHandler = new MemberServiceClient(ms_binding, new EndpointAddress(server + "/les-services/memberservice.svc"));

      // [WorkflowService]
      var ws_binding = CreateBasicHttpBinding(use_ssl, use_windows_authentication, false);
      _workflowServiceHandler = new WorkflowServiceClient(ws_binding, new EndpointAddress(server + "/les-services/workflowservice.svc"));
      _usingWindowsAuthentication = use_windows_authentication;
      _lastHostAddress = server;
    }

    /// <summary>
    /// Copies one token string into all five per-service header objects. Every call on any client
    /// must see the same session, so this must run after each login or impersonation. For Windows
    /// authentication, null is passed and the transport credentials identify the user.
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
    /// Connects to AlraVia Content Server.
    /// </summary>
    /// <param name="server">Server address</param>
    /// <param name="username">Username</param>
    /// <param name="password">Password</param>
    public bool Connect(string server, string username, string password)
    {
      try
      {
        // Username/password mode: the clients are built without Windows transport credentials, and
        // the session rests on the token returned below.
        CreateServiceClients(server, false);

        var authToken = _authenticatonHandler.AuthenticateUser(username, password);
        SetAuthenticationToken(authToken);

        // Refresh session expiry cache
        _sessionExpiryDate = _authenticatonHandler.GetSessionExpirationDate(ref _authenticationToken);

        // GetAuthenticatedUser proves that the token works on a second service. If it fails, the
        // exception falls to the catch and Connect returns false, even though AuthenticateUser
        // succeeded.
        _logger.LogInfoDetail("Testing connection");
        _memberServiceHandler.GetAuthenticatedUser(ref _memberServiceToken);
        return true;
      }
      catch (Exception ex)
      {
        // Any failure in client construction, authentication or the test call ends up here. The
        // caller only sees false, and must call GetErrorMessage for the reason.
        _logger.LogException(ex);
        _lastErrorMessage = ex.Message;
        return false;
      }
    }

    /// <summary>
    /// Connects to AlraVia Content Server using Windows authentication (NTLM).
    /// </summary>
    public bool ConnectSso(string server)
    {
      try
      {
        // Windows-auth mode: no login call is made. The tokens are cleared, and the member service
        // test call alone shows whether the Windows credentials are accepted. No expiry is cached,
        // so IsConnected always asks the server after this path.
        CreateServiceClients(server, true);
        SetAuthenticationToken(null);

        _logger.LogInfoDetail("Testing connection");
        _memberServiceHandler.GetAuthenticatedUser(ref _memberServiceToken);
        return true;
      }
      catch (Exception ex)
      {
        _logger.LogException(ex);
        _lastErrorMessage = ex.Message;
        return false;
      }
    }

    /// <summary>
    /// Always throws; this connection type has no directory-services login path.
    /// </summary>
    public bool ConnectOtds(string server, string username, string password, string otds_service_url)
    {
      throw new NotSupportedException("AlraVia Directory Services authentication is not supported");
    }

    /// <summary>
    /// Impersonates a user. This can only be performed by the Admin account
    /// or another account that has admin access rights such as the enterprise
    /// system administrators group.
    /// </summary>
    public bool ImpersonateUser(string username)
    {
      try
      {
        // Requires an existing token in the authentication header. The token returned for the
        // impersonated user replaces the token on every service, so all later calls act as that
        // user.
        var token = _authenticatonHandler.ImpersonateUser(ref _authenticationToken, username);
        SetAuthenticationToken(token);

        // Refresh session expiry cache
        _sessionExpiryDate = _authenticatonHandler.GetSessionExpirationDate(ref _authenticationToken);
        return true;
      }
      catch (Exception ex)
      {
        _logger.LogException(ex);
        _lastErrorMessage = ex.Message;
        return false;
      }
    }

    /// <summary>
    /// Tests whether the connection to the server is valid
    /// </summary>
    public bool IsConnected()
    {
      try
      {
        // Fast path: a non-empty token with a cached expiry later than the local clock is trusted
        // without a network call. Expiry is compared against DateTime.Now, so the cached value is
        // treated as local time.
        if (_authenticationToken != null &&
            !string.IsNullOrEmpty(_authenticationToken.AuthenticationToken) &&
            _sessionExpiryDate.HasValue &&
            _sessionExpiryDate.Value > DateTime.Now)
        {
          return true;
        }
        // Otherwise a real round trip decides. If GetCurrentUser returns without throwing, the
        // connection counts as live; any exception makes the method return false.
        this.GetCurrentUser();
        return true;
      }
      catch (Exception ex)
      {
        _logger.LogException(ex);
        _lastErrorMessage = ex.Message;
        return false;
      }
    }

    /// <summary>
    /// Returns the string that the content service sends back for the upload. CreateDocument parses
    /// it as the new node id. The file name, size and the local creation and last-write times are
    /// sent as attributes with the stream.
    /// </summary>
    private string UploadFileToContentService(string context_id, string file_path)
    {
      string result = "";

      var fi = new FileInfo(file_path);
      using (FileStream fs = new FileStream(file_path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
      {
        // Set-up meta-data
        ContentServiceV100.FileAtts file_atts = new ContentServiceV100.FileAtts();
        file_atts.CreatedDate = fi.CreationTime;
        file_atts.ModifiedDate = fi.LastWriteTime;
        file_atts.FileName = fi.Name;
        file_atts.FileSize = fi.Length;

        _logger.LogInfoDetail($"Calculating timeout for file upload: FileLength={fs.Length}");
        // The timeout is derived from the file length by FileUploadHelper. It is written onto the
        // shared content service binding, so it stays in force for later calls until something
        // else changes it.
        TimeSpan timeout = FileUploadHelper.CalculateRequestTimeout(fs.Length);

        _logger.LogInfoNormal($"Setting receive/send timeout = {timeout.TotalMilliseconds}ms");
        _contentServiceHandler.Endpoint.Binding.ReceiveTimeout = timeout;
        _contentServiceHandler.Endpoint.Binding.SendTimeout = timeout;

        // The stream is read by the service call inside the using block, so the file is closed
        // only after the upload completes or throws.
        result = this._contentServiceHandler.UploadContent(ref this._contentServiceToken, context_id, file_atts, fs);
      }
      return result;
    }

    /// <summary>
    /// The content identified by the context id is written to file_path, replacing any existing
    /// file, because FileMode.Create truncates it.
    /// </summary>
    private void DownloadFileFromContentService(string context_id, string file_path)
    {
      // Increase receive/send timeout
      TimeSpan timeout = TimeSpan.FromSeconds(300);
      _logger.LogInfoNormal($"Setting receive/send timeout = {timeout.TotalMilliseconds}ms");
      _contentServiceHandler.Endpoint.Binding.ReceiveTimeout = timeout;
      _contentServiceHandler.Endpoint.Binding.SendTimeout = timeout;

      using (var stream = this._contentServiceHandler.DownloadContent(ref this._contentServiceToken, context_id))
      {
        using (FileStream fs = new FileStream(file_path, System.IO.FileMode.Create, System.IO.FileAccess.Write))
        {
          // Copies in 64 KiB chunks (65536 bytes), so the download is never held in memory as one
          // buffer.
          stream.CopyTo(fs, 65536);
          fs.Close();
        }
      }

    }

    /// <summary>
    /// Creates a document.
    /// </summary>
    public bool CreateDocument(int parent_volume_id, int parent_id, string name, string file_path, CategoryValue[] category_values, string description, bool uses_advanced_versioning, bool inherit_categories, ref int new_document_id)
    {
      bool result = false;
      try
      {
        // Builds the metadata first, possibly inheriting the parent's categories. The context call
        // then reserves the document, and the upload completes it. If the upload fails, the method
        // returns false after CreateDocumentContext has already run.
        DocumentManagementV100.Metadata metadata = CreateObjectMetadata(category_values, parent_id, inherit_categories);
        string context_id = _documentManagementHandler.CreateDocumentContext(ref _documentManagementToken, parent_id, name, description, uses_advanced_versioning, metadata);
        string new_led = UploadFileToContentService(context_id, file_path);
        // The upload result must be a decimal integer string. Anything else makes int.Parse throw,
        // and the method reports failure through the catch.
        new_document_id = int.Parse(new_led);
        result = true;
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Replaces the latest version on a document
    /// </summary>
    /// <remarks>
    /// If document.UsesAdvancedVersioning = true, then is_major_version will
    /// be honoured. Otherwise the document will be updated as a minor version.
    /// </remarks>
    public bool AddVersion(NodeInfo document, string file_path, CategoryValue[] category_values, string description, bool is_major_version)
    {
      bool result = false;
      try
      {
        DocumentManagementV100.Metadata metaData = null;
        // With null category_values, metaData stays null and is passed as null to the version
        // context call. An empty array produces metadata with zero attribute groups.
        if (category_values != null)
        {
          metaData = new DocumentManagementV100.Metadata();
          metaData.AttributeGroups = new DocumentManagementV100.AttributeGroup[category_values.Length];

          // Each category's template is fetched at its requested version and then filled with the
          // caller's values. The groups keep the order of category_values.
          CategoryHelper category_helper = new CategoryHelper();
          category_helper.Initialise(_documentManagementHandler, _documentManagementToken);

          for (var i = 0; i < category_values.Length; i++)
          {
            CategoryValue category_value = category_values[i];

            DocumentManagementV100.AttributeGroup attribute_group = null;
            category_helper.GetAttributeGroupTemplate(out attribute_group, category_value.ID, category_value.Version);
            category_helper.PopulateAttributeGroupTemplate(attribute_group, category_value);
            metaData.AttributeGroups[i] = attribute_group;
          }
        }

        // A major version is requested only when the document uses advanced versioning and the
        // caller asks for one. Otherwise AddVersionContext is used. For example,
        // UsesAdvancedVersioning=false with is_major_version=true still takes the else branch.
        if (document.UsesAdvancedVersioning & is_major_version)
        {
          var context_id = _documentManagementHandler.AddMajorVersionContext(ref _documentManagementToken, document.ID, metaData);

          // Upload the file contents
          UploadFileToContentService(context_id, file_path);
        }
        else
        {

          var context_id = _documentManagementHandler.AddVersionContext(ref _documentManagementToken, document.ID, metaData);

          // Upload the file contents
          UploadFileToContentService(context_id, file_path);
        }
        result = true;
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Starts a new workflow
    /// </summary>
    public bool StartWorkflow(int volume_id, int workflow_map_id, int document_id, ref int new_workflow_id)
    {
      bool result = false;
      try
      {
        // The workflow map definition is loaded so CreateProcess can start an instance of it.
        // document_id is its only attachment, and the title is passed as an empty string.
        WorkflowServiceV100.ProcessDefinition workflow = _workflowServiceHandler.GetProcessDefinition(ref _workflowServiceToken, workflow_map_id);
        int[] attachments = new int[1];
        attachments[0] = document_id;
        WorkflowServiceV100.ProcessInstance process = _workflowServiceHandler.CreateProcess(ref _workflowServiceToken, workflow, "", attachments, null);
        // The process id of the new instance is returned through the ref parameter; it is set only
        // when both service calls succeed.
        new_workflow_id = process.ProcessID;
        result = true;
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Gets a sub-nodes from a container.
    /// </summary>
    public NodeInfo[] GetSubNodes(NodeInfo parent_node)
    {
      NodeInfo[] results = null;
      // Not wrapped in try/catch, so service errors reach the caller. A null listing from the
      // service gives a null result, not an empty array.
      var subnodes = this._documentManagementHandler.ListNodes(ref this._documentManagementToken, parent_node.ID, false);
      if (subnodes != null)
      {
        results = new NodeInfo[subnodes.Length];
        for (int i = 0; i < subnodes.Length; i++)
        {
          results[i] = ConvertNode(subnodes[i]);
        }

      }
      return results;
    }

    /// <summary>
    /// Fetches a version of a document.
    /// </summary>
    public bool FetchVersion(int document_volume_id, int document_id, int version_id, string file_path)
    {
      bool result = false;
      try
      {
        // Gets a content context for the given document and version, then streams it to the local
        // file. Either step failing returns false with the message stored.
        string contextId = _documentManagementHandler.GetVersionContentsContext(ref _documentManagementToken, document_id, version_id);
        this.DownloadFileFromContentService(contextId, file_path);

        result = true;
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Gets member details by ID.
    /// </summary>
    public MemberInfo GetMemberByID(int user_id)
    {
      // Exceptions are not caught. For a user, a second GetMemberById call resolves the department
      // group's name.
      MemberServiceV100.Member member = _memberServiceHandler.GetMemberById(ref _memberServiceToken, user_id);

      string department = "";
      // Users, subclasses included, get a department lookup. Groups get an empty department.
      if (member is MemberServiceV100.User)
      {
        MemberServiceV100.User user = member as MemberServiceV100.User;
        department = _memberServiceHandler.GetMemberById(ref _memberServiceToken, user.DepartmentGroupID).Name;
      }

      return ConvertMember(member, department);
    }

    /// <summary>
    /// Search for members.
    /// </summary>
    public MemberInfo[] SearchMembers(int group_id, SearchColumns search_column, string starts_with, bool search_groups)
    {
      MemberInfo[] results = null;

      // Construct the search filters
      MemberSearchOptions search_option = new MemberSearchOptions();
      // Each of the four SearchColumns values maps to its service column. A value outside these
      // leaves Column at the default of MemberSearchOptions.
      switch (search_column)
      {
        case SearchColumns.name:
          search_option.Column = MemberServiceV100.SearchColumn.NAME;
          break;
        case SearchColumns.first_name:
          search_option.Column = MemberServiceV100.SearchColumn.FIRSTNAME;
          break;
        case SearchColumns.last_name:
          search_option.Column = MemberServiceV100.SearchColumn.LASTNAME;
          break;
        case SearchColumns.email:
          search_option.Column = MemberServiceV100.SearchColumn.MAILADDRESS;
          break;
      }
      search_option.Filter = search_groups ? MemberServiceV100.SearchFilter.GROUPONLY : MemberServiceV100.SearchFilter.USERONLY;
      // group_id 0 searches the whole directory; any other value uses the USEROWNER scope with
      // that GroupID.
      search_option.Scope = (group_id == 0) ? MemberServiceV100.SearchScope.ALL : MemberServiceV100.SearchScope.USEROWNER;
      search_option.Matching = MemberServiceV100.SearchMatching.STARTSWITH;
      // A page size of 100 is requested, and GetSearchResults is called once with the returned
      // handle, so only that one batch is converted.
      search_option.PageSize = 100;
      search_option.GroupID = group_id;
      search_option.Search = starts_with;
      MemberServiceV100.PageHandle page_handle = _memberServiceHandler.SearchForMembers(ref _memberServiceToken, search_option);
      MemberSearchResults search_results = _memberServiceHandler.GetSearchResults(ref _memberServiceToken, page_handle);

      if (search_results.Members != null)
      {
        results = new MemberInfo[search_results.Members.Length];
        string department = "";
        // The department name comes from the searched group and is used for every result. With
        // group_id 0, or a negative value, it stays empty. If the id is not a Group, the cast
        // yields null and reading Name throws.
        if (group_id > 0)
        {
          department = (_memberServiceHandler.GetMemberById(ref this._memberServiceToken,
            group_id) as MemberServiceV100.Group).Name;
        }

        for (var i = 0; i < search_results.Members.Length; i++)
        {
          results[i] = ConvertMember(search_results.Members[i], department);
        }
      }

      return results;
    }

    /// <summary>
    /// Gets users
    /// </summary>
    public MemberInfo[] GetUsers(string domain)
    {
      MemberInfo[] results = null;

      // The domain argument takes no part in the lookup. The listing is the members of the current
      // user's department group, each labelled with that group's name.
      var current_user = _memberServiceHandler.GetAuthenticatedUser(ref _memberServiceToken);
      var department = _memberServiceHandler.GetMemberById(ref _memberServiceToken, current_user.DepartmentGroupID);
      var users = _memberServiceHandler.ListMembers(ref _memberServiceToken, department.ID);

      if (users != null)
      {
        results = new MemberInfo[users.Length];
        for (var i = 0; i < users.Length; i++)
        {
          results[i] = ConvertMember(users[i], department.Name);
        }
      }

      return results;
    }

    /// <summary>
    /// Creates a compound document.
    /// </summary>
    public bool CreateCompoundDocument(int volume_id, int parent_id, string document_name, CategoryValue[] category_values, ref int out_document_id)
    {
      bool result = false;
      DocumentManagementV100.Node template = null;
      try
      {
        // Get a template for the new object
        template = _documentManagementHandler.GetNodeTemplate(ref _documentManagementToken, parent_id, "CompoundDoc");
        template.Name = document_name;

        if (category_values != null)
        {
          DocumentManagementV100.Metadata metaData = new DocumentManagementV100.Metadata();
          metaData.AttributeGroups = new DocumentManagementV100.AttributeGroup[category_values.Length];

          CategoryHelper category_helper = new CategoryHelper();
          category_helper.Initialise(_documentManagementHandler, _documentManagementToken);

          // Get templates for each category
          for (var i = 0; i < category_values.Length; i++)
          {
            CategoryValue category_value = category_values[i];

            DocumentManagementV100.AttributeGroup attribute_group = null;
            category_helper.GetAttributeGroupTemplate(out attribute_group, category_value.ID, category_value.Version);
            category_helper.PopulateAttributeGroupTemplate(attribute_group, category_value);
            metaData.AttributeGroups[i] = attribute_group;
          }

          template.Metadata = metaData;
        }

        // CreateNode returns the created node, and its server-assigned ID is output. The template
        // variable is reused to hold that result.
        template = _documentManagementHandler.CreateNode(ref _documentManagementToken, template);
        out_document_id = template.ID;
        result = true;
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Creates a folder
    /// </summary>
    public bool CreateFolder(NodeInfo parent_node, string folder_name, CategoryValue[] category_values, ref int out_folder_id)
    {
      bool result = false;

      try
      {
        DocumentManagementV100.Metadata metaData = null;

        // Same category handling as AddVersion: null category_values sends null metadata, and each
        // category is built from its template at the requested version.
        if (category_values != null)
        {
          metaData = new DocumentManagementV100.Metadata();
          metaData.AttributeGroups = new DocumentManagementV100.AttributeGroup[category_values.Length];

          CategoryHelper category_helper = new CategoryHelper();
          category_helper.Initialise(_documentManagementHandler, _documentManagementToken);

          // Get templates for each category
          for (var i = 0; i < category_values.Length; i++)
          {
            CategoryValue category_value = category_values[i];

            DocumentManagementV100.AttributeGroup attribute_group = null;
            category_helper.GetAttributeGroupTemplate(out attribute_group, category_value.ID, category_value.Version);
            category_helper.PopulateAttributeGroupTemplate(attribute_group, category_value);
            metaData.AttributeGroups[i] = attribute_group;
          }
        }

        // The folder is created with an empty description.
        DocumentManagementV100.Node folder = _documentManagementHandler.CreateFolder(ref _documentManagementToken, parent_node.ID, folder_name, "", metaData);
        out_folder_id = folder.ID;
        result = true;
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Builds metadata for a new document. With inherit_categories, it starts from the parent
    /// node's metadata; the parent's Metadata may itself be null. Each requested category is then
    /// merged in. A category whose Key already exists in the inherited groups is populated in place
    /// on that group, and any other category is appended.
    /// </summary>
    private DocumentManagementV100.Metadata CreateObjectMetadata(CategoryValue[] category_values, int parent_id, bool inherit_categories)
    {
      DocumentManagementV100.Metadata metaData = null;
      if (inherit_categories)
      {
        _logger.LogInfoNormal($"Getting parent metadata: NodeId={parent_id}");

        // Inherits any parent categories. New category values will overwrite.
        metaData = _documentManagementHandler.GetNode(ref _documentManagementToken, parent_id).Metadata;
      }

      // With no inheritance and no category values, the method returns null.
      if (category_values != null && category_values.Length > 0)
      {
        if (metaData == null) metaData = new DocumentManagementV100.Metadata();

        CategoryHelper category_helper = new CategoryHelper();
        category_helper.Initialise(_documentManagementHandler, _documentManagementToken);

        // Get templates for each category
        foreach (CategoryValue category_value in category_values)
        {
          DocumentManagementV100.AttributeGroup attribute_group = null;
          bool update_attribute_group = false;

          _logger.LogInfoNormal($"Getting category template: NodeId={category_value.ID}");
          category_helper.GetAttributeGroupTemplate(out attribute_group, category_value.ID, category_value.Version);
          category_helper.PopulateAttributeGroupTemplate(attribute_group, category_value);

          // Preserve existing categories
          if (metaData.AttributeGroups != null && metaData.AttributeGroups.Any((item) => item.Key == attribute_group.Key))
          {
            _logger.LogInfoNormal($"Matched parent category '{attribute_group.DisplayName}'");
            attribute_group = metaData.AttributeGroups.First((item) => item.Key == attribute_group.Key);
            update_attribute_group = true;
          }

          _logger.LogInfoNormal("Populating category attributes");
          category_helper.PopulateAttributeGroupTemplate(attribute_group, category_value);

          // Only categories that are new to the node grow the array. ArrayUtil.Append receives the
          // current array by ref, and the result is written back to the metadata.
          if (!update_attribute_group)
          {
            // Add the new atribute group to the node
            DocumentManagementV100.AttributeGroup[] extended_groups = metaData.AttributeGroups;
            ArrayUtil.Append(ref extended_groups, attribute_group);
            metaData.AttributeGroups = extended_groups;
          }
        }
      }
      return metaData;
    }

    /// <summary>
    /// Gets a node.
    /// </summary>
    public NodeInfo GetNode(int node_volume_id, int node_id)
    {
      // Looks up by node id only; node_volume_id plays no part. Exceptions are not caught.
      return ConvertNode(_documentManagementHandler.GetNode(ref _documentManagementToken, node_id));
    }

    /// <summary>
    /// Gets the categories in a node.
    /// </summary>
    public CategoryInfo[] GetNodeCategories(int node_volume_id, int node_id)
    {
      // Always throws; callers must handle the exception, because no fallback result exists.
      throw new Exception("GetNodeCategories is not supported for web services.");
    }

    /// <summary>
    /// Gets a category and attributes definitions.
    /// </summary>
    public CategoryInfo GetCategory(int category_volume_id, int category_id, int category_version)
    {
      // The category definition is fetched by id alone; category_volume_id and category_version
      // are not sent. If the definition has no attributes, an empty CategoryInfo with no name, id
      // or version is returned.
      DocumentManagementV100.AttributeGroupDefinition attr = _documentManagementHandler.GetCategoryDefinition(ref _documentManagementToken, category_id);

      CategoryInfo result = new CategoryInfo();
      if (attr.Attributes != null)
      {
        result.Name = attr.DisplayName;
        result.ID = attr.ID;
        // The version is read from the key. A key shaped like "KEYTYPE_NONE:100.3:" splits on '.'
        // into "KEYTYPE_NONE:100" and "3:", and trimming ':' leaves 3. A key without a '.' makes
        // index 1 throw.
        result.Version = int.Parse(attr.Key.Split('.')[1].TrimEnd(':')); //Key :: 'KEYTYPE_NONE:9578.4:'
        var atts = attr.Attributes.Length;
        result.Attributes = new AttributeInfo[atts];

        for (int i = 0; i < atts; i++)
        {
          DocumentManagementV100.Attribute att_definition = attr.Attributes[i];
          // Attributes that are not set attributes are converted directly. Set attributes take the
          // path below, and the results keep the definition's attribute order.
          if (att_definition is DocumentManagementV100.SetAttribute == false)
          {
            result.Attributes[i] = GetPrimitiveAttributeInfo(att_definition);
            continue;
          }

          // Handle set attributes
          DocumentManagementV100.SetAttribute set_attribute = att_definition as DocumentManagementV100.SetAttribute;
          AttributeInfo info = new AttributeInfo();
          info.DisplayName = set_attribute.DisplayName;
          info.Required = set_attribute.Required == true;
          // MaxValues and MinValues are nullable here. A missing value makes .Value throw
          // InvalidOperationException, which reaches the caller.
          info.MaxValues = set_attribute.MaxValues.Value;
          info.MinValues = set_attribute.MinValues.Value;
          info.Type = AttributeTypes.ATTRIBUTE_SET;

          // Populate a collection of dummy attributes that we'll add to 
          // the attribute set to approximate the metadata we get from LAPI
          List<AttributeInfo> child_infos = new List<AttributeInfo>();
          foreach (DocumentManagementV100.Attribute sub_attribute in set_attribute.Attributes)
          {
            child_infos.Add(GetPrimitiveAttributeInfo(sub_attribute));
          }

          // Fake into a single-row for consistency with documents fetched via LAPI
          var fake_row = new RowInfo();
          fake_row.Attributes = child_infos.ToArray();
          info.Values = new RowInfo[] { fake_row };

          result.Attributes[i] = info;
        }
      }

      return result;
    }

    /// <summary>
    /// Dispatches on the runtime class name of the attribute. The date, integer, real and string
    /// kinds become their ENUM_ variant when ValidValues is non-null. An unlisted class name keeps
    /// the default Type and gets only the common fields set after the switch.
    /// </summary>
    private static AttributeInfo GetPrimitiveAttributeInfo(DocumentManagementV100.Attribute attribute)
    {
      AttributeInfo new_info = new AttributeInfo();
      string TypeName = attribute.GetType().Name;

      switch (TypeName)
      {
        case "BooleanAttribute":
          var bool_att_def = (attribute as DocumentManagementV100.BooleanAttribute);
          new_info.Values = bool_att_def.Values;
          new_info.Type = AttributeTypes.BOOLEAN;
          break;
        case "DateAttribute":
          var date_att_def = (attribute as DocumentManagementV100.DateAttribute);
          new_info.Type = date_att_def.ValidValues == null ? AttributeTypes.DATE : AttributeTypes.ENUM_DATE;
          new_info.ValidValues = date_att_def.ValidValues;
          new_info.Values = date_att_def.Values;
          new_info.ShowTime = date_att_def.ShowTime == true;
          break;
        case "IntegerAttribute":
          var int_att_def = (attribute as DocumentManagementV100.IntegerAttribute);
          new_info.Type = int_att_def.ValidValues == null ? AttributeTypes.LONG : AttributeTypes.ENUM_LONG;
          new_info.ValidValues = int_att_def.ValidValues;
          new_info.Values = int_att_def.Values;
          break;
        case "MultiLineAttribute":
          var multi_att_def = (attribute as DocumentManagementV100.MultiLineAttribute);
          new_info.Type = AttributeTypes.MULTI_LINE_TEXT;
          // Columns, Rows and AllowGroups are read with .Value, so a definition missing them
          // throws InvalidOperationException.
          new_info.Columns = multi_att_def.Columns.Value;
          new_info.Rows = multi_att_def.Rows.Value;
          new_info.Values = multi_att_def.Values;
          break;
        case "RealAttribute":
          var real_att_def = (attribute as DocumentManagementV100.RealAttribute);
          new_info.Type = real_att_def.ValidValues == null ? AttributeTypes.DOUBLE : AttributeTypes.ENUM_DOUBLE;
          new_info.ValidValues = real_att_def.ValidValues;
          new_info.Values = real_att_def.Values;
          break;
        case "StringAttribute":
          var str_att_def = (attribute as DocumentManagementV100.StringAttribute);
          new_info.Type = str_att_def.ValidValues == null ? AttributeTypes.STRING : AttributeTypes.ENUM_STRING;
          new_info.ValidValues = str_att_def.ValidValues;
          // A missing display length or maximum length is reported as 0 rather than failing.
          new_info.DisplayLength = str_att_def.DisplayLength == null ? 0 : str_att_def.DisplayLength.Value;
          new_info.Length = str_att_def.MaxLength == null ? 0 : str_att_def.MaxLength.Value;
          new_info.Values = str_att_def.Values;
          break;
        case "UserAttribute":
          var user_att_def = (attribute as DocumentManagementV100.UserAttribute);
          new_info.Type = AttributeTypes.USER_LIST;
          new_info.ValidValues = user_att_def.ValidValues;
          new_info.AllowGroups = user_att_def.AllowGroups.Value;
          new_info.Values = user_att_def.Values;
          break;
      }

      new_info.DisplayName = attribute.DisplayName;
      new_info.Required = attribute.Required == true;
      // Every attribute kind must carry MaxValues and MinValues; a null value throws here.
      new_info.MaxValues = attribute.MaxValues.Value;
      new_info.MinValues = attribute.MinValues.Value;

      return new_info;
    }

    /// <summary>
    /// Deletes a node.
    /// </summary>
    public bool DeleteNode(int object_volume_id, int object_id)
    {
      bool result = false;
      try
      {
        // object_volume_id is not sent; the node is deleted by id alone.
        _documentManagementHandler.DeleteNode(ref _documentManagementToken, object_id);
        result = true;
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Gets session information.
    /// </summary>
    public SessionInfo GetSessionInfo()
    {
      // Reads the authentication header, so calling this before any connect throws
      // NullReferenceException. After ConnectSso, the token is null.
      return new SessionInfo(_authenticationToken.AuthenticationToken, _lastHostAddress);
    }

    /// <summary>
    /// Gets details of the logged on user.
    /// </summary>
    public MemberInfo GetCurrentUser()
    {
      // Two calls: the authenticated user, then that user's department group, whose name goes into
      // the result. IsConnected relies on this throwing when the session is not valid.
      var member = _memberServiceHandler.GetAuthenticatedUser(ref _memberServiceToken);
      var department = _memberServiceHandler.GetMemberById(ref _memberServiceToken, member.DepartmentGroupID);
      return ConvertMember(member, department.Name);
    }

    /// <summary>
    /// Gets information about specific workspaces.
    /// </summary>
    public NodeInfo GetWorkspacesInfo(WorkspaceTypes workspace_type)
    {
      NodeInfo result = null;
      DocumentManagementV100.Node node = null;

      // Each supported workspace type is fetched as its root node by name. Any other
      // WorkspaceTypes value returns null without a call.
      switch (workspace_type)
      {
        case WorkspaceTypes.CATEGORIESWS:
          node = _documentManagementHandler.GetRootNode(ref _documentManagementToken, "CategoriesWS");
          result = ConvertNode(node);
          break;
        case WorkspaceTypes.ENTERPRISEWS:
          node = _documentManagementHandler.GetRootNode(ref _documentManagementToken, "EnterpriseWS");
          result = ConvertNode(node);
          break;
        case WorkspaceTypes.PERSONALWS:
          node = _documentManagementHandler.GetRootNode(ref _documentManagementToken, "PersonalWS");
          result = ConvertNode(node);
          break;
      }

      return result;
    }

    /// <summary>
    /// Gets the last error message.
    /// </summary>
    public string GetErrorMessage()
    {
      // For example, after a failed call with message "Timeout", this returns
      // "ConnectionV10_Class: Timeout". With no error it returns the prefix followed by an empty
      // message.
      return MODULE_NAME + ": " + _lastErrorMessage;
    }

    private MemberInfo ConvertMember(MemberServiceV100.Member member, string department)
    {
      MemberInfo MemInfo = new MemberInfo();
      MemInfo.ID = member.ID;
      MemInfo.UserName = member.DisplayName;
      // Group and user are recognised by the Type string, not the runtime class. Name, email and
      // department are copied only when Type is exactly "User". For groups, and any other type,
      // the department argument is ignored.
      MemInfo.IsGroup = member.Type == "Group";

      if (member.Type == "User")
      {
        MemberServiceV100.User user = member as MemberServiceV100.User;
        MemInfo.LastName = user.LastName;
        MemInfo.FirstName = user.FirstName;
        MemInfo.Email = user.Email;
        MemInfo.Department = department;
      }

      return MemInfo;
    }

    private NodeInfo ConvertNode(DocumentManagementV100.Node node)
    {
      NodeInfo LLNodeInfo = new NodeInfo();

      LLNodeInfo.Name = node.Name;
      LLNodeInfo.ID = node.ID;
      // Catalog is cast straight to DisplayTypes. A null Catalog throws InvalidOperationException.
      LLNodeInfo.Display = (DisplayTypes)node.Catalog.Value;
      LLNodeInfo.Container = node.ContainerInfo != null;

      // Type strings not listed below leave the subtype as UNKNOWN. Several workspace and
      // folder-like types all map to FOLDER.
      LLNodeInfo.SubType = NodeTypes.UNKNOWN;
      switch (node.Type)
      {
        case "CategoryWS":
        case "GenericNode:133":
          LLNodeInfo.SubType = NodeTypes.FOLDER;
          break;
        case "EnterpriseWS":
          LLNodeInfo.SubType = NodeTypes.FOLDER;
          break;
        case "PersonalWS":
          LLNodeInfo.SubType = NodeTypes.FOLDER;
          break;
        case "Folder":
          LLNodeInfo.SubType = NodeTypes.FOLDER;
          break;
        case "Document":
          LLNodeInfo.SubType = NodeTypes.DOCUMENT;
          break;
        case "CompoundDoc":
          LLNodeInfo.SubType = NodeTypes.COMPOUND_DOCUMENT;
          break;
        case "Alias":
          LLNodeInfo.SubType = NodeTypes.ALIAS;
          break;
        case "Category":
          LLNodeInfo.SubType = NodeTypes.CATEGORY;
          break;
        case "CategoryFolder":
          LLNodeInfo.SubType = NodeTypes.CATEGORY_FOLDER;
          break;
        case "WFMap":
          LLNodeInfo.SubType = NodeTypes.WORKFLOW_MAP;
          break;
        case "Project":
          LLNodeInfo.SubType = NodeTypes.PROJECT_WORKSPACE;
          break;
        case "TransactionBinder":
          LLNodeInfo.SubType = NodeTypes.TRANSACTION_WORKSPACE;
          break;
      }

      LLNodeInfo.VolumeId = node.VolumeID;

      // Permissions is read without a null check, so every converted node must carry it.
      LLNodeInfo.PermCreateNode = node.Permissions.AddItemsPermission;
      LLNodeInfo.PermDelete = node.Permissions.DeletePermission;
      LLNodeInfo.PermSee = node.Permissions.SeePermission;
      LLNodeInfo.PermSeeContents = node.Permissions.SeeContentsPermission;

      // Version details are filled only for plain documents. Compound documents and other types
      // keep the defaults.
      if (LLNodeInfo.SubType == NodeTypes.DOCUMENT)
      {
        LLNodeInfo.VersionNum = node.VersionInfo.VersionNum;
        LLNodeInfo.UsesAdvancedVersioning = node.VersionInfo.AdvancedVersionControl;

        if (node.VersionInfo.Versions != null &&
            node.VersionInfo.Versions.Length > 0)
        {
          // The last entry in Versions is taken as the latest. For example, with three versions,
          // index 2 supplies the file type and the major and minor numbers.
          int LatestVersionIndex = node.VersionInfo.Versions.Length - 1;
          var NodeVersion = node.VersionInfo.Versions[LatestVersionIndex];
          LLNodeInfo.FileType = NodeVersion.FileType;
          LLNodeInfo.Major = NodeVersion.VerMajor;
          LLNodeInfo.Minor = NodeVersion.VerMinor;
        }
      }

      return LLNodeInfo;
    }

    /// <summary>
    /// Updates a nodes nickname.
    /// </summary>
    public bool UpdateNickname(int volume_id, int node_id, string nickname)
    {
      bool result = false;
      try
      {
        // Read-modify-write: the whole node is fetched, only the nickname is changed, and the full
        // node is sent back.
        DocumentManagementV100.Node node = _documentManagementHandler.GetNode(ref _documentManagementToken, node_id);
        node.Nickname = nickname;
        _documentManagementHandler.UpdateNode(ref _documentManagementToken, node);
        result = true;
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = false;
      }

      return result;
    }

    /// <summary>
    /// Returns null both when no child of that name exists and when the call throws. Only the
    /// second case sets the error message.
    /// </summary>
    public NodeInfo GetNodeByName(NodeInfo parent_node, string node_name)
    {
      NodeInfo result = null;
      try
      {
        DocumentManagementV100.Node node = _documentManagementHandler.GetNodeByName(ref _documentManagementToken, parent_node.ID, node_name);
        if (node != null)
        {
          result = ConvertNode(node);
        }
      }
      catch (Exception ex)
      {
        _lastErrorMessage = ex.Message;
        result = null;
      }

      return result;
    }

  }

}
