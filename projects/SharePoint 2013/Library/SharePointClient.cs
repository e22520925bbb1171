/*
 * Wraps the SharePoint client object model (CSOM) for a connector. Most public operations build
 * their own ClientContext from the stored ConnectionSettings through GetClientContext, which
 * splits the given page or document URL into web, list root folder and file parts as a WebUrl;
 * they then queue requests, execute them and usually dispose the context before returning.
 * List-based calls locate their list with GetListFromWebByRootFolder, and browse calls return
 * SPNode values whose absolute URLs are rooted at the configured site's host. Uploads run a fixed
 * chain: detect an existing file, optionally delete it, upload the bytes, check out, apply
 * metadata and permissions, then check in, deleting a newly uploaded file when a later step
 * reports failure. Most failures are logged and returned as false, null or an error message,
 * though several methods rethrow wrapped exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Xml.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Common;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Client.WorkflowServices;
using Microsoft.SharePoint.Client.Taxonomy;
using Microsoft.SharePoint.Client.Workflow;
using System.Threading.Tasks;
using System.Threading;
using PriraTor.Connectors.SharePoint2013.Library.Workflow;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Collections.ObjectModel;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    public partial class SharePointClient : IDisposable
    {
        // The prefix is needed to know if the string should be compared to the Term Label or the Term Id
        private const string TERM_LABEL_PREFIX = "Label|";

        /// <summary>
        /// Holds the site URL, authentication method, credentials and OAuth session read by
        /// CreateClientContext, GetClientContext and GetServiceHostUri; it is set once in the
        /// constructor and not changed afterwards.
        /// </summary>
        private readonly ConnectionSettings _connectionSettings;
        /// <summary>
        /// Used for all logging; CreateClientContext also type-tests it as IContext, which
        /// claims-based authentication requires.
        /// </summary>
        private readonly IContextBase _logger;

        /// <summary>
        /// Initialises a new instance of the SharePointClient
        /// </summary>
        /// <param name="connection_settings">Connection Settings</param>
        /// <param name="logger">Dependency injected logger/context</param>
        /// <exception cref="ArgumentNullException">connectorSettings cannot be null</exception>
        public SharePointClient(ConnectionSettings connection_settings, IContextBase logger)
        {
            // Both arguments are checked up front because the rest of the class dereferences them
            // without further null checks.
            if (connection_settings == null)
            {
                throw new ArgumentNullException("connection_settings");
            }
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            _connectionSettings = connection_settings;            
            _logger = logger;
        }

        /// <summary>
        /// Returns the SharePoint site URL (from connection settings)
        /// </summary>
        public string SiteUrl => _connectionSettings.SiteUrl;

        /// <summary>
        /// Uses SharePointClient to convert a page URL to a WebUrl object (splits web url from file or list url)
        /// This can be used for processing results from a search for example
        /// </summary>
        /// <param name="client_context">The Microsoft.SharePoint.Client.ClientContext object</param>
        /// <param name="page_uri">The page Uri of a SharePoint document (can be UI enabled DispForm.aspx?ID=4)</param>
        /// <returns>WebUrl</returns>
        WebUrl WebUrlFromPageUrl(ClientContext client_context, Uri page_uri)
        {
            // Use Query Client context to retrieve web url from client context and page url  
            _logger.LogDebugMessage(LogLevel.Tracking, $"Getting web url from page url: {page_uri}");
            // Web.WebUrlFromPageUrlDirect asks the server, through client_context, which web the
            // page belongs to; that web URL, the page URI and the logger are wrapped in a WebUrl
            // whose SiteUri, ListRootFolder and FileUrl the other methods rely on.
            return new WebUrl(Web.WebUrlFromPageUrlDirect(client_context, page_uri), page_uri, _logger);
        }

        /// <summary>
        /// Gets an active Microsoft.SharePoint.Client.ClientContext from SPHelper
        /// Uses _connectionSettings for all authentication methods and credential supply
        /// </summary>
        /// <param name="page_url">The page Uri of a SharePoint document (can be UI enabled DispForm.aspx?ID=4)</param>
        /// <param name="weburl">(Output) WebUrl object of the page Uri</param>
        /// <returns>active Microsoft.SharePoint.Client.ClientContext</returns>
        public ClientContext GetClientContext(string page_url, out WebUrl weburl)
        {
            // The first context is always opened on the configured SiteUrl, because the page's web
            // can only be resolved through an existing context; it is replaced only when the page
            // lives in a web below that site. Any failure is logged and rethrown as a plain
            // Exception carrying the original as its inner exception, so weburl is meaningful only
            // when the method returns normally.
            try
            {
                var site_host_uri = new Uri(_connectionSettings.SiteUrl);
                var client_context = CreateClientContext(site_host_uri);

                weburl = WebUrlFromPageUrl(client_context, new Uri(page_url));
                var siteUrlComponents = site_host_uri.GetComponents(UriComponents.Path, UriFormat.SafeUnescaped).NonNull();
                if (weburl.SiteUri.GetComponents(UriComponents.Path, UriFormat.SafeUnescaped).NonNull().Length > siteUrlComponents.Length)
                {
                    // If the user page url does not match the client context URL exactly because it a child site (web) of the client context
                    // Then we need to create a new client context for the child site/web to open child by specifing the full uri
                    client_context = CreateClientContext(weburl.SiteUri);
                }

                // Load and execute
                client_context.Load(client_context.Web);
                // This round trip loads the Web's default properties, which later code reads
                // without loading them again (Web.ServerRelativeUrl for building file paths, Id
                // and Title in GetSiteInfo). It also makes authentication or URL errors surface
                // here rather than in the caller.
                client_context.ExecuteQuery();

                return client_context;
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                throw new Exception("Get client context error - " + exx.Message, exx);
            }
        }

        /// <summary>
        /// Builds a context for page_uri according to the configured AuthenticationMethod without
        /// sending anything to the server. The legacy branch is built from SiteUrl and the stored
        /// username and password rather than from page_uri, and the OAuth branch sets no
        /// Credentials or AuthenticationMode. Unrecognised enum values fall through to the Default
        /// branch.
        /// </summary>
        private ClientContext CreateClientContext(Uri page_uri)
        {
            ClientContext client_context = null;
            switch (_connectionSettings.AuthenticationMethod)
            {
                case AuthenticationMethods.SharePointOnlineCredentials:
                    _logger.LogDebugMessage(LogLevel.Tracking, "Creating SharePointOnlineCredentials");
                    // Uses the same DefaultClientContext type as the Default case; only the
                    // credentials differ.
                    client_context = new DefaultClientContext(page_uri, _logger);
                    client_context.AuthenticationMode = ClientAuthenticationMode.Default;
                    // The stored plain-text password is converted because
                    // SharePointOnlineCredentials takes the password as a SecureString.
                    SecureString pword = _connectionSettings.Password.ToSecureString();
                    client_context.Credentials = new SharePointOnlineCredentials(_connectionSettings.Username, pword);
                    break;
                case AuthenticationMethods.SharePointOnlineCredentialsLegacy:
                    _logger.LogDebugMessage(LogLevel.Tracking, "Creating SPOnlineLegacyClientContext");
                    client_context = new SPOnlineLegacyClientContext(new Uri(_connectionSettings.SiteUrl), _connectionSettings.Username, _connectionSettings.Password, _logger);
                    client_context.AuthenticationMode = ClientAuthenticationMode.Default;
                    break;
                case AuthenticationMethods.ClaimsBased:
                    _logger.LogDebugMessage(LogLevel.Tracking, "Creating ClaimClientContext");
                    // Claims authentication needs the richer IContext rather than IContextBase, so
                    // the injected logger must implement it; otherwise the call fails with
                    // InvalidOperationException before any context exists.
                    if (!(_logger is IContext context))
                    {
                        throw new InvalidOperationException("Claims authentication cannot be used in this context");
                    }

                    client_context = new ClaimsClientContext(page_uri, context);
                    client_context.AuthenticationMode = ClientAuthenticationMode.Default;
                    break;
                case AuthenticationMethods.OAuthAuthorizationCode:
                    _logger.LogDebugMessage(LogLevel.Trace, "Creating OAuthClientContext");
                    // The OAuth session from the settings is passed to the context itself; no
                    // Credentials are assigned on this path.
                    client_context = new OAuthClientContext(page_uri, _logger, _connectionSettings.OAuthSession);
                    break;

                case AuthenticationMethods.Default:
                default:
                    _logger.LogDebugMessage(LogLevel.Tracking, "Creating ClientContext");
                    client_context = new DefaultClientContext(page_uri, _logger);
                    client_context.AuthenticationMode = ClientAuthenticationMode.Default;
                    // SPHelper builds network credentials from the same settings. Nothing is sent
                    // yet, so wrong credentials only show up at the first ExecuteQuery in
                    // GetClientContext.
                    client_context.Credentials = SPHelper.CreateNetworkCredential(_connectionSettings, _logger);
                    break;
            }

            return client_context;
        }

        /// <summary>
        /// Extracts 'filename.ext' from full path e.g. 'folder/path/filename.ext'
        /// </summary>
        public string ExtractFileName(string fullFileName)
        {
            // Only forward slashes count as separators: 'folder/path/file.ext' gives 'file.ext', a
            // name without '/' is returned unchanged, and a trailing slash as in 'a/b/' yields an
            // empty string. CreateFolderItem and UploadFile use it to take the last path segment.
            var LastIndexForward = fullFileName.LastIndexOf('/');
            if (LastIndexForward > -1)
            {
                return fullFileName.Substring(LastIndexForward + 1);
            }
            else
            {
                return fullFileName;
            }
        }

        /// <summary>
        /// Downloads a document to a specified stream
        /// </summary>
        /// <param name="document_url">URL of a valid SharePoint document (can be UI enabled DispForm.aspx?ID=x)</param>
        /// <param name="target_stream">Target stream</param>
        /// <returns></returns>
        public bool DownloadDocument(string document_url, Stream target_stream, out string error_message)
        {
            // Returns false with the exception message instead of throwing, so error_message is
            // null exactly when the result is true. target_stream is written to but neither
            // rewound nor disposed; it is left positioned after the copied bytes.
            try
            {
                using (ClientContext client_context = GetClientContext(document_url, weburl: out var weburl))
                {
                    // Create filepath, make sure it doesn't begin with '/' because it breaks our char count                         
                    string filePath = ("/" + SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, weburl.FileUrl).TrimStart('/'));
                    _logger.LogDebugMessage(LogLevel.Tracking, $"Getting file by server relative url '{filePath}'");
                    // filePath joins the web's server-relative URL with the file part of the page
                    // and is forced to a single leading slash, so web /sites/a and FileUrl
                    // Docs/report.docx address /sites/a/Docs/report.docx.
                    Microsoft.SharePoint.Client.File file = client_context.Web.GetFileByServerRelativeUrl(filePath);
                    _logger.LogDebugMessage(LogLevel.Trace, "Opening file stream for read");
                    // OpenBinaryStream only queues the request. Its ClientResult has no Value
                    // until the ExecuteQuery below, which is why the stream is read after that
                    // call.
                    var fileStream = file.OpenBinaryStream();

                    client_context.Load(file);
                    client_context.ExecuteQuery();
                    using (Stream fs = fileStream.Value)
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, "Copying file stream");
                        // Copies into the caller's stream using a 40960-byte buffer (40 * 1024).
                        fs.CopyTo(target_stream, 40 * 1024);
                        error_message = null;
                        return true;
                    }
                }
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }
        }

        public string GetFileRefFromURL(string url)
        {
            Uri code = new Uri(System.Web.HttpUtility.UrlDecode(url));
            return code.LocalPath;
        }

        /// <summary>
        /// Gets all the available columns for the specified SharePoint site or list
        /// </summary>
        /// <param name="page_url">URL to a SharePoint page (site or list)</param>
        /// <returns></returns>
        public SPColumnCollection GetColumns(string page_url)
        {
            // Scope comes from the page URL. With no list root folder it reads the web's
            // AvailableFields, which include fields inherited from parent webs; otherwise it reads
            // the matching list's Fields. Hidden fields are filtered on the server and only
            // SchemaXml is requested, since that XML is all SPColumn is built from. Any error,
            // including a list that cannot be found, is logged and returns null rather than
            // throwing.
            try
            {
                using (ClientContext client_context = GetClientContext(page_url, weburl: out var weburl))
                {
                    List<SPColumn> columns = new List<SPColumn>();

                    // Load and Execute ClientContext
                    IEnumerable<Microsoft.SharePoint.Client.Field> fields = null;
                    if (string.IsNullOrEmpty(weburl.ListRootFolder))
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting site columns");
                        fields = client_context.LoadQuery(client_context.Web.AvailableFields.Where(x => !x.Hidden).Include(x => x.SchemaXml));
                        client_context.ExecuteQuery();
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting list columns");
                        List prirator_list = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                        fields = client_context.LoadQuery(prirator_list.Fields.Where(x => !x.Hidden).Include(x => x.SchemaXml));
                        client_context.ExecuteQuery();
                    }

                    // Add all fields to our SPColumn collection
                    foreach (Microsoft.SharePoint.Client.Field field in fields)
                    {
                        // XElement.Parse throws on malformed schema XML, which abandons the whole
                        // collection and ends in a null result through the catch below.
                        SPColumn column = new SPColumn(XElement.Parse(field.SchemaXml), _logger);
                        columns.Add(column);
                    }

                    return new SPColumnCollection(columns.ToArray());
                }
            }
            catch (Exception e)
            {
                _logger.LogException(LogLevel.Error, e);
                return null;
            }
        }

        /// <summary>
        /// Get a SPColumn column by its Guid ID
        /// </summary>
        /// <param name="page_url">Full SharePoint site url including List URL folder or Web URL / (Sub-Site)</param>
        /// <param name="column_id">Query Column Guid Unique ID</param>
        /// <returns></returns>
        public SPColumn GetColumnById(string page_url, Guid column_id)
        {
            // Same scope rule as GetColumns. GetById only queues the lookup, so an unknown
            // column_id does not fail until ExecuteQuery; the catch then logs it and returns null.
            try
            {
                using (ClientContext client_context = GetClientContext(page_url, weburl: out var weburl))
                {
                    // Load and Execute ClientContext
                    Microsoft.SharePoint.Client.Field field = null;
                    if (string.IsNullOrEmpty(weburl.ListRootFolder))
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting site column: {0}", column_id);
                        field = client_context.Web.AvailableFields.GetById(column_id);                        
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting list column: {0}", column_id);
                        List list = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                        field = list.Fields.GetById(column_id);
                    }

                    // A plain Load is enough here because SchemaXml is read afterwards from the
                    // field's default properties; this is the round trip at which a missing column
                    // is detected.
                    client_context.Load(field);
                    client_context.ExecuteQuery();
                    
                    _logger.LogDebugMessage(LogLevel.Tracking, "Found column by id: " + column_id);

                    return new SPColumn(XElement.Parse(field.SchemaXml), _logger);
                }
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                return null;
            }
        }

        /// <summary>
        /// Get Document Library ID
        /// </summary>
        /// <param name="site_url"></param>
        /// <param name="doclib_name"></param>
        /// <returns></returns>
        public string GetDocumentLibraryID(string site_url, string doclib_name)
        {
            // doclib_name is matched as a list root folder URL relative to the web, not as a list
            // title: 'Shared Documents' finds the list whose root folder is <web>/Shared
            // Documents. Any failure, including no match, is logged at Verbose only and returns an
            // empty string. The result is never null.
            try
            {
                using (ClientContext client_context = GetClientContext(site_url, weburl: out var weburl))
                {
                    List prirator_list = GetListFromWebByRootFolder(client_context, doclib_name);
                    if (prirator_list != null)
                    {
                        return prirator_list.Id.ToString();
                    }
                }
            }
            catch (Exception exx)
            {
                _logger.LogDebugMessage(LogLevel.Verbose, "GetDocumentLibraryID: " + exx.Message);
            }

            return "";
        }

        /// <summary>
        /// Gets a SPContentType (SharePoint Content Type) by its ID (GUID format)
        /// </summary>
        /// <param name="page_url">Full SharePoint site url including List URL folder or Web URL / (Sub-Site)</param>
        /// <param name="content_type_id">unique id of content type as string</param>
        /// <returns></returns>
        public SPContentType GetContentType(string page_url, string content_type_id)
        {
            // Unlike GetColumnById this throws on failure: any error, including an unknown id, is
            // rethrown wrapped, with content_type_id in the message. The id string is resolved
            // against the web's AvailableContentTypes or the list's ContentTypes, depending on
            // whether the URL names a list.
            try
            {
                using (ClientContext client_context = GetClientContext(page_url, weburl: out var weburl))
                {
                    // Load and Execute ClientContext
                    ContentType prirator_ctype = null;
                    if (string.IsNullOrEmpty(weburl.ListRootFolder))
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting site content type: {0}", content_type_id);
                        prirator_ctype = client_context.Web.AvailableContentTypes.GetById(content_type_id);                        
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting list content type: {0}", content_type_id);
                        List list = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                        prirator_ctype = list.ContentTypes.GetById(content_type_id);
                    }

                    client_context.Load(prirator_ctype);
                    client_context.ExecuteQuery();

                    return new SPContentType(XElement.Parse(prirator_ctype.SchemaXml), _logger);
                }
            }
            catch (Exception exx)
            {
                throw new Exception("Could not get content type by id '" + content_type_id + "'", exx);
            }
        }

        /// <summary>
        /// Gets all a collection of all content types
        /// </summary>
        /// <param name="page_url">Full SharePoint site url including List URL folder or Web URL / (Sub-Site)</param>
        /// <returns></returns>
        public SPContentTypeCollection GetContentTypes(string page_url)
        {
            // Uses the same site-or-list scope choice as GetColumns, but skips hidden content
            // types and rethrows failures with the page URL in the message instead of returning
            // null.
            try
            {
                using (ClientContext client_context = GetClientContext(page_url, weburl: out var weburl))
                {
                    List<SPContentType> contentTypes = new List<SPContentType>();

                    // Load and Execute ClientContext
                    IEnumerable<ContentType> prirator_ctypes = null;
                    if (String.IsNullOrEmpty(weburl.ListRootFolder))
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting site content types");
                        prirator_ctypes = client_context.LoadQuery(client_context.Web.AvailableContentTypes.Where(x => !x.Hidden).Include(x => x.SchemaXml));
                        client_context.ExecuteQuery();
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting list content types");
                        List prirator_list = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                        prirator_ctypes = client_context.LoadQuery(prirator_list.ContentTypes.Where(x => !x.Hidden).Include(x => x.SchemaXml));
                        client_context.ExecuteQuery();
                    }

                    // Add all fields to our SPContentType collection
                    foreach (ContentType t in prirator_ctypes)
                    {
                        // Each content type's SchemaXml is parsed into an SPContentType; a parse
                        // error aborts the whole call through the wrapped exception below.
                        SPContentType ctype = new SPContentType(XElement.Parse(t.SchemaXml), _logger);
                        contentTypes.Add(ctype);
                    }

                    return new SPContentTypeCollection(contentTypes.ToArray());
                }
            }
            catch (Exception exx)
            {
                throw new Exception($"Could not get content types, URL = '{page_url}'", exx);
            }
        }

        /// <summary>
        /// Get the properties for a specified SharePoint list from a document library URL
        /// </summary>
        /// <param name="page_url">List view item or DispForm.aspx?ID=x URL</param>
        /// <returns>SPList (library properties)</returns>
        public SPList DocumentLibraryFromURL(string page_url)
        {
            // There is no try block: a URL without a list part throws immediately, and lookup
            // errors propagate already wrapped by GetListFromWebByRootFolder. The List handed to
            // SPList comes from a query that included default properties and RootFolder, so those
            // are already loaded when SPList receives it.
            using (ClientContext client_context = GetClientContext(page_url, weburl: out var weburl))
            {
                if (string.IsNullOrEmpty(weburl.ListRootFolder))
                {
                    throw new Exception("Page URL has no list folder component: " + page_url);
                }

                _logger.LogDebugMessage(LogLevel.Tracking, $"Getting library by root folder - {weburl.ListRootFolder}");
                List list = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                return new SPList(list);
            }
        }

        /// <summary>
        /// Gets tree view node information (ID, name, url) for a node of the given SharePoint URL (can be Site/Web, SPList or File URL)
        /// </summary>
        public SPNode GetNode(string url)
        {
            // The node kind is decided from the URL shape alone. No list root folder means a site;
            // a FileUrl with no inner slash after trimming means the list itself; anything deeper
            // is a file if its last segment contains a dot, otherwise a folder. For example, Docs
            // gives a list, Docs/Reports a folder and Docs/Reports/q1.xlsx a file. Every branch
            // passes the node and the original url to ApplyNodeUrl before returning.
            WebUrl weburl = null;
            using (var client_context = GetClientContext(url, out weburl))
            {
                if (String.IsNullOrEmpty(weburl.ListRootFolder))
                {
                    _logger.LogDebugMessage(LogLevel.Tracking, "Getting site info from client context");
                    var rootNode = GetSiteInfo(client_context, client_context.Web);
                    ApplyNodeUrl(client_context, rootNode, url);
                    _logger.LogDebugMessage(LogLevel.Tracking, $"Root node url: {rootNode.URL}");
                    return rootNode;
                }
                else if (weburl.FileUrl.Trim('/').Count(c => c == '/') == 0)
                {
                    _logger.LogDebugMessage(LogLevel.Tracking, $"Getting list by root folder '{weburl.ListRootFolder}'");
                    List list = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                    var listNode = GetListInfo(client_context, list);
                    ApplyNodeUrl(client_context, listNode, url);
                    _logger.LogDebugMessage(LogLevel.Tracking, $"List node url: {listNode.URL}");
                    return listNode;
                }
                else
                {
                    string filePath = ("/" + SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, weburl.FileUrl).TrimStart('/'));

                    if (filePath.Split('/').Last().Contains("."))
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, $"Getting file info by server relative url '{filePath}'");
                        Microsoft.SharePoint.Client.File file = client_context.Web.GetFileByServerRelativeUrl(filePath);
                        // Only the four list-item values GetListItemInfo reads are requested: Id,
                        // DisplayName, FileRef and FileSystemObjectType. Reading any other item
                        // field there would need it added here and in the matching folder branch
                        // below.
                        client_context.Load(file, f => f.ListItemAllFields["Id"], 
                                                   f => f.ListItemAllFields["DisplayName"], 
                                                   f => f.ListItemAllFields["FileRef"], 
                                                   f => f.ListItemAllFields.FileSystemObjectType);
                        client_context.ExecuteQuery();
                        var fileNode = GetListItemInfo(client_context, file.ListItemAllFields);
                        ApplyNodeUrl(client_context, fileNode, url);
                        _logger.LogDebugMessage(LogLevel.Tracking, $"File node url: {fileNode.URL}");
                        return fileNode;
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, $"Getting folder info by server relative url '{filePath}'");
                        Microsoft.SharePoint.Client.Folder folder = client_context.Web.GetFolderByServerRelativeUrl(filePath);
                        client_context.Load(folder, f => f.ListItemAllFields["Id"], 
                                                    f => f.ListItemAllFields["DisplayName"], 
                                                    f => f.ListItemAllFields["FileRef"], 
                                                    f => f.ListItemAllFields.FileSystemObjectType);
                        client_context.ExecuteQuery();
                        var folderNode = GetListItemInfo(client_context, folder.ListItemAllFields);
                        ApplyNodeUrl(client_context, folderNode, url);
                        _logger.LogDebugMessage(LogLevel.Tracking, $"Folder node url: {folderNode.URL}");
                        return folderNode;
                    }
                }
            }
        }

        /// <summary>
        /// Asynchronously gets tree view node information (ID, name, url) for sub-nodes of the given SharePoint URL
        /// </summary>
        public Task GetSubNodesAsync(string url, IEnumerable<SPNodeType> include_types, 
            SPObservableCollection<SPNode> observable_node_collection, CancellationToken cancellation_token = default(CancellationToken))
        {
            // Runs the synchronous GetSubNodes on the thread pool. The token given to Task.Run
            // only prevents a task that has not started yet; once it runs, GetSubNodes checks the
            // token between its stages. Nodes are therefore added to observable_node_collection
            // from a pool thread, not from the caller's thread.
            return Task.Run(() => GetSubNodes(url, include_types, observable_node_collection, cancellation_token), cancellation_token);
        }

        /// <summary>
        /// Gets all child nodes of the given SharePoint URL (tree-view Site/Web node if object_url is SharePoint instance Uri)
        /// </summary>
        public void GetSubNodes(string url, IEnumerable<SPNodeType> include_types, 
            SPObservableCollection<SPNode> observable_node_collection, CancellationToken cancellation_token = default(CancellationToken))
        {
            // A site URL (empty FileUrl) yields lists and/or subsites depending on include_types;
            // any other URL yields folders and, if FILE is requested, files through GetSubFolders.
            // Requested kinds that do not fit the URL are ignored; for example, asking for SITE
            // under a library URL adds nothing. Nodes added by an earlier stage stay in the
            // collection if a later stage throws or is cancelled.
            WebUrl weburl = null;
            using (var client_context = GetClientContext(url, out weburl))
            {
                var is_site_node = String.IsNullOrEmpty(weburl.FileUrl);
                if (is_site_node)
                {
                    if (include_types.Any(t => t == SPNodeType.DOCUMENTLIBRARY || t == SPNodeType.GENERICLIST))
                    {
                        cancellation_token.ThrowIfCancellationRequested();
                        // Maps the requested node kinds onto CSOM base types. Kinds other than
                        // DOCUMENTLIBRARY and GENERICLIST are ignored here, so include_types
                        // [SITE, DOCUMENTLIBRARY] produces only DocumentLibrary.
                        var list_types = new List<Microsoft.SharePoint.Client.BaseType>();
                        foreach (var t in include_types)
                        {
                            switch (t)
                            {
                                case SPNodeType.DOCUMENTLIBRARY: list_types.Add(Microsoft.SharePoint.Client.BaseType.DocumentLibrary); break;
                                case SPNodeType.GENERICLIST: list_types.Add(Microsoft.SharePoint.Client.BaseType.GenericList); break;
                            }
                        }
                        GetLists(client_context, observable_node_collection, list_types);
                    }
                }

                if (is_site_node)
                {
                    if (include_types.Any(t => t == SPNodeType.SITE))
                    {
                        cancellation_token.ThrowIfCancellationRequested();
                        GetSubSites(client_context, observable_node_collection);
                    }
                }

                if (!is_site_node)
                {
                    if (include_types.Any(t => t == SPNodeType.FOLDER || t == SPNodeType.FILE))
                    {
                        cancellation_token.ThrowIfCancellationRequested();
                        GetSubFolders(client_context, weburl, include_types.Any(t => t == SPNodeType.FILE), observable_node_collection, cancellation_token);
                    }
                }
            }
        }

        public bool GetFieldValuesFromList(string site_url, Guid list_id, string field_name, out List<FieldListItem> list_items_out)
        {
            // list_items_out is assigned before the try, so on failure it holds whatever items
            // were added before the exception rather than null. If field_name is not among an
            // item's FieldValues, the dictionary lookup throws and the method returns false.
            list_items_out = new List<FieldListItem>();

            try
            {
                using (ClientContext client_context = GetClientContext(site_url, out WebUrl weburl))
                {
                    List list = client_context.Web.Lists.GetById(list_id);
                    client_context.Load(list);
                    client_context.ExecuteQuery();

                    // CreateAllItemsQuery sets no row limit of its own, and all returned items are
                    // loaded in a single round trip.
                    CamlQuery camlQuery = CamlQuery.CreateAllItemsQuery();
                    ListItemCollection items = list.GetItems(camlQuery);
                    client_context.Load(items);
                    client_context.ExecuteQuery();
                    foreach (ListItem item in items)
                    {
                        // Name and Id are taken as strings; a null value in either field becomes a
                        // null string instead of an exception.
                        list_items_out.Add(new FieldListItem
                        {
                            Name = item.FieldValues[field_name]?.ToString(),
                            Id = item.FieldValues["ID"]?.ToString()
                        });
                    }
                }
                
                return true;
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                return false;
            }
        }

        /// <summary>
        /// Checks if a folder exists on a SharePoint site
        /// </summary>
        /// <param name="url">Full SharePoint Site URL</param>
        /// <returns>bool - true if the folder exists</returns>
        public bool DocumentFolderExists(string url)
        {
            // Existence is inferred from whether loading the folder succeeds. Any failure at all,
            // including a bad URL or an authentication error in GetClientContext, is logged at
            // Error level and reported as false.
            try
            {
                WebUrl fileUrl;
                using (ClientContext client_context = GetClientContext(url, out fileUrl))
                {
                    // The folder path is built like DownloadDocument's file path: the web's
                    // server-relative URL plus FileUrl, trimmed and given exactly one leading
                    // slash.
                    string folderUrl = SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, fileUrl.FileUrl);
                    folderUrl = folderUrl.Trim('/');
                    Folder folder = client_context.Web.GetFolderByServerRelativeUrl("/" + folderUrl);
                    client_context.Load(folder);
                    client_context.ExecuteQuery();
                    return true;
                }
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                return false;
            }
        }

        /// <summary>
        /// Checks if a document library exists at the specified url
        /// </summary>
        /// <param name="url">Valid Document URL/Uri</param>
        /// <returns>True if exists</returns>
        public bool DocumentLibraryExists(string url)
        {
            // Returns false when the URL has no list part. Because GetListFromWebByRootFolder
            // throws instead of returning null when nothing matches, a missing library reaches the
            // catch, is logged at Error level and also ends as false.
            try
            {
                WebUrl weburl = null;
                using (var client_context = GetClientContext(url, out weburl))
                {
                    if (!string.IsNullOrEmpty(weburl.ListRootFolder))
                    {
                        return (GetListFromWebByRootFolder(client_context, weburl.ListRootFolder) != null);                    
                    }
                }
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
            }

            return false;
        }

        public WebUrl WebUrlFromPageUrl(string page_url)
        {
            // Resolves the page against a context on the configured site, without the child-web
            // switch or the Web load that GetClientContext performs. The context is disposed once
            // the WebUrl has been built, so this only serves callers that need the URL split.
            var site_host_uri = new Uri(_connectionSettings.SiteUrl);
            using (var client_context = CreateClientContext(site_host_uri))
            {
                return WebUrlFromPageUrl(client_context, new Uri(page_url));
            }
        }

        public TaxonomyClient CreateTaxonomyClient(string url, Guid term_store_id, Guid term_set_id)
        {
            // The context is not wrapped in using. On success it is handed to the returned
            // TaxonomyClient and left open; it is disposed here only if TaxonomyClient.Create
            // throws.
            ClientContext client_context = GetClientContext(url, out var _);
            try
            {
                return TaxonomyClient.Create(_logger, client_context, term_store_id, term_set_id);
            }
            catch
            {
                client_context.Dispose();
                throw;
            }
        }

        public PeopleSearcher CreatePeopleSearcher(string site_url, bool include_users, bool include_groups, string parent_group)
        {
            // Same ownership rule as CreateTaxonomyClient: the context stays open with the
            // returned PeopleSearcher and is disposed here only when construction throws. The
            // three filter arguments are copied onto the searcher as properties.
            ClientContext client_context = GetClientContext(site_url, out var _);
            try
            {
                return new PeopleSearcher(client_context, _logger) { IncludeUsers = include_users, IncludeGroups = include_groups, ParentGroup = parent_group };
            }
            catch
            {
                client_context.Dispose();
                throw;
            }
        }

        #region Private

        SPNode GetSiteInfo(ClientContext client_context, Web web)
        {
            // Reads Id, Title and ServerRelativeUrl without loading them, so the Web must already
            // be loaded. GetClientContext loads the context's Web, and GetSubSites loads each
            // subweb before calling this.
            return new SPNode()
            {
                ID = web.Id.ToString(),
                Name = web.Title,
                ServerRelativeUrl = web.ServerRelativeUrl,
                URL = GetNodeUrl(client_context, web.ServerRelativeUrl),
                Type = SPNodeType.SITE
            };
        }

        void GetSubSites(ClientContext client_context, SPObservableCollection<SPNode> site_nodes)
        {
            // GetSubwebsForCurrentUser returns only subwebs the signed-in account can access, so
            // sites it cannot open do not appear. They are loaded in one round trip and appended
            // as SITE nodes.
            var web_collection = client_context.Web.GetSubwebsForCurrentUser(new SubwebQuery());
            client_context.Load(web_collection);
            client_context.ExecuteQuery();
            site_nodes.AddRange(web_collection.NonNull().Select(web => GetSiteInfo(client_context, web)));
        }

        SPNode GetListInfo(ClientContext client_context, Microsoft.SharePoint.Client.List list)
        {
            // Needs list.RootFolder loaded; both queries that produce lists for this method
            // include it. The node URL is the service host joined with the root folder's
            // server-relative URL.
            var node_info = new SPNode
            {
                ID = list.Id.ToString(),
                Name = list.Title,
                ServerRelativeUrl = list.RootFolder.ServerRelativeUrl,
                URL = GetNodeUrl(client_context, list.RootFolder.ServerRelativeUrl)
            };

            // Only document libraries and generic lists map to node types, and any other base type
            // throws. Both queries that feed this method keep only those two types.
            switch (list.BaseType)
            {
                case Microsoft.SharePoint.Client.BaseType.DocumentLibrary:
                    node_info.Type = SPNodeType.DOCUMENTLIBRARY;
                    break;
                case Microsoft.SharePoint.Client.BaseType.GenericList:
                    node_info.Type = SPNodeType.GENERICLIST;
                    break;
                default:
                    throw new Exception($"List type '{list.BaseType}' is not supported");
            }

            return node_info;
        }

        void GetLists(ClientContext client_context, SPObservableCollection<SPNode> list_nodes, IEnumerable<Microsoft.SharePoint.Client.BaseType> list_types)
        {
            // The server-side filter keeps visible document libraries and generic lists that are
            // neither application lists nor catalogs, and includes RootFolder for GetListInfo. The
            // client-side Where then narrows the result to list_types; for example, list_types
            // [GenericList] drops every library.
            IEnumerable<Microsoft.SharePoint.Client.List> lists = client_context.LoadQuery(client_context.Web.Lists.Where(
                                    list => (list.BaseType == Microsoft.SharePoint.Client.BaseType.DocumentLibrary
                                            || list.BaseType == Microsoft.SharePoint.Client.BaseType.GenericList)
                                            && list.IsApplicationList == false
                                            && list.IsCatalog == false
                                            && list.Hidden == false).IncludeWithDefaultProperties(item => item.RootFolder));
            client_context.ExecuteQuery();

            list_nodes.AddRange(
                lists.NonNull().Where(list => list_types.Contains(list.BaseType)).Select(list =>
                    GetListInfo(client_context, list)));
        }

        SPNode GetListItemInfo(ClientContext client_context, Microsoft.SharePoint.Client.ListItem list_item)
        {
            // FileRef, the item's server-relative path, supplies both ServerRelativeUrl and the
            // absolute URL. The item must have Id, DisplayName, FileRef and FileSystemObjectType
            // loaded. A FileSystemObjectType other than File or Folder leaves Type at its default
            // value.
            var nodeInfo = new SPNode
            {
                ID = list_item.Id.ToString(),
                Name = list_item.DisplayName,
                ServerRelativeUrl = list_item["FileRef"].ToString(),
                URL = GetNodeUrl(client_context, list_item["FileRef"].ToString())
            };

            switch (list_item.FileSystemObjectType)
            {
                case Microsoft.SharePoint.Client.FileSystemObjectType.File:
                    nodeInfo.Type = SPNodeType.FILE;
                    break;
                case Microsoft.SharePoint.Client.FileSystemObjectType.Folder:
                    nodeInfo.Type = SPNodeType.FOLDER;
                    break;
            }

            return nodeInfo;
        }

        string GetServiceHostUri()
        {
            try
            {
                var ServiceUri = new Uri(_connectionSettings.SiteUrl.TrimEnd('/'));
                var AbsoluteUri = ServiceUri.AbsoluteUri;
                return AbsoluteUri.Substring(0, AbsoluteUri.Length - ServiceUri.PathAndQuery.Length);
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Verbose, exx);
            }

            return _connectionSettings.SiteUrl;
        }

        string GetNodeUrl(ClientContext client_context, string relative_path)
        {
            // Every node URL is rooted at the configured site's host, not at the context's own
            // URL, so nodes from child webs also get host-absolute links built from their
            // server-relative paths.
            return SPHelper.UrlJoin(GetServiceHostUri(), relative_path);
        }

        Microsoft.SharePoint.Client.List GetListFromWebByRootFolder(ClientContext client_context, string root_folder_url)
        {
            try
            {
                // Firstly - Check server relative url field so that we skip over models
                string webServerRelUrl = client_context.Web.ServerRelativeUrl.TrimEnd('/');
                // Builds the expected root folder path. Web /sites/a/ trims to /sites/a, and
                // root_folder_url /Shared Documents/ trims to Shared Documents, giving
                // /sites/a/Shared Documents. On a root web whose ServerRelativeUrl is '/', the web
                // part trims to empty and the result is /Shared Documents.
                string list_server_relative_url = webServerRelUrl + "/" + root_folder_url.Trim('/');

                // All candidate lists of the two supported base types are fetched with their
                // RootFolder and matched on the client. Hidden, catalog and application lists are
                // excluded exactly as in GetLists, so they can never be matched.
                var list_collection = client_context.LoadQuery(client_context.Web.Lists.Where(
                                            list => (list.BaseType == Microsoft.SharePoint.Client.BaseType.DocumentLibrary
                                            || list.BaseType == Microsoft.SharePoint.Client.BaseType.GenericList)
                                            && list.IsApplicationList == false
                                            && list.IsCatalog == false
                                            && list.Hidden == false).IncludeWithDefaultProperties(item => item.RootFolder));
                client_context.ExecuteQuery();

                _logger.LogDebugMessage(LogLevel.Trace, "Searching for list: " + list_server_relative_url);
                // The comparison ignores case using the current culture. First throws when nothing
                // matches and the catch rewraps the error, so this method never returns null;
                // callers instead get an exception naming root_folder_url.
                return list_collection.First(list => list.RootFolder.ServerRelativeUrl.Equals(list_server_relative_url, StringComparison.CurrentCultureIgnoreCase));
            }
            catch (Exception exx)
            {
                throw new Exception(string.Format("Unable to find list with root folder: {0}", root_folder_url), exx);
            }
        }

        Microsoft.SharePoint.Client.ListItem CreateFolderItem(ClientContext client_context, Microsoft.SharePoint.Client.List document_library, string folder_path, ContentType content_type)
        {
            // Creates one folder-type list item under an existing parent folder, optionally with a
            // content type, in two round trips: one to load the parent and one to add and update
            // the item. Any failure, including a missing parent, is rethrown with 'Unable to
            // create folder - ' prepended.
            try
            {
                // Decodes the URL in case there are characters like %20 because these are valid URL encodes for spaces
                // WARNING: decoding will also affect characters like %2F because %2F = /
                // This function will only work for final directories without a file name as well
                folder_path = System.Web.HttpUtility.UrlDecode(folder_path).Trim('/');

                // Remove folder from path so we can get that directory (if it exists)
                string qFolderDir = folder_path.Substring(0, folder_path.LastIndexOf('/'));
                // folder_path is split at its last slash: Docs/Clients/Invoices gives the parent
                // Docs/Clients, which is resolved under the web's server-relative URL and loaded
                // so its ServerRelativeUrl can anchor the new item. A path with no slash makes
                // LastIndexOf return -1 and Substring throw, so single-segment paths end in the
                // wrapped exception.
                qFolderDir = SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, qFolderDir);
                qFolderDir = qFolderDir.Trim('/');
                Microsoft.SharePoint.Client.Folder folder = client_context.Web.GetFolderByServerRelativeUrl("/" + qFolderDir);
                client_context.Load(folder);
                client_context.ExecuteQuery();

                ListItemCreationInformation creationInfo = new ListItemCreationInformation();
                creationInfo.UnderlyingObjectType = FileSystemObjectType.Folder;
                // LeafName carries only the last segment (ExtractFileName of Docs/Clients/Invoices
                // is Invoices) and FolderUrl places it inside the loaded parent; the same leaf
                // name is also written to Title.
                creationInfo.LeafName = "/" + ExtractFileName(folder_path);
                creationInfo.FolderUrl = folder.ServerRelativeUrl;

                Microsoft.SharePoint.Client.ListItem folderItem = document_library.AddItem(creationInfo);            
                folderItem["Title"] = ExtractFileName(folder_path);

                if (content_type != null)
                {
                    // The content type id is set before the single Update below; CreateDocumentSet
                    // relies on this to create its document set.
                    folderItem["ContentTypeId"] = content_type.Id;
                }

                folderItem.Update();
                client_context.ExecuteQuery();

                return folderItem;
            }
            catch (Exception exx)
            {
                throw new Exception("Unable to create folder - " + exx.Message, exx);
            }
        }

        /// <summary>
        /// Create any folders in URL that do not exist
        /// </summary>
        public bool CreateFolders(string folder_url)
        {
            // Walks FileUrl one segment at a time and creates each missing level in order, so
            // every parent exists before its child is added. No catch wraps the method, so lookup
            // or creation errors propagate; true is returned only when every level exists or was
            // made.
            using (var client_context = GetClientContext(folder_url, out var weburl))
            {
                // Validate every path of folder creation path -- return error if folder creation path is invalid
                var folderUrlComponents = weburl.FileUrl.Trim('/').Split('/');
                Microsoft.SharePoint.Client.List document_library = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                string folderTestString = folderUrlComponents[0];
                // The loop starts at index 1, so the first segment, taken to be the list folder,
                // is never checked or created. With FileUrl Docs/A/B the loop tests Docs/A and
                // then Docs/A/B.
                for (int i = 1; i < folderUrlComponents.Length; i++)
                {
                    folderTestString += "/" + folderUrlComponents[i];
                    // Create folder if it doesn't exist
                    bool folderExists = false;
                    // A failed existence check of any kind is treated as a missing folder, and
                    // CreateFolderItem is then attempted for that level.
                    try
                    {
                        string fullFolderPath = SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, folderTestString);
                        fullFolderPath = fullFolderPath.Trim('/');
                        Microsoft.SharePoint.Client.Folder find = client_context.Web.GetFolderByServerRelativeUrl("/" + fullFolderPath);
                        client_context.Load(find);
                        client_context.ExecuteQuery();
                        folderExists = true;
                    }
                    catch 
                    {
                        
                    }

                    // the folder didn't exist like we thought it did
                    if (!folderExists)
                    {
                        CreateFolderItem(client_context, document_library, folderTestString, null);
                    }
                }
            }

            return true;
        }

        bool CheckOutDocument(ClientContext client_context, SPFile file_info, out string error_message)
        {
            try
            {
                // Do checkout 
                _logger.LogDebugMessage(LogLevel.Tracking, "Getting file by server relative url '" + file_info.ServerRelativeUrl + "'");
                // CheckOut and the CheckOutType load are queued together and sent in one
                // ExecuteQuery, so the reported state reflects the server after the checkout.
                // file_info.IsCheckedOut is updated in place; UploadNewDocument reads it later to
                // decide whether to check the file in.
                var file = client_context.Web.GetFileByServerRelativeUrl(file_info.ServerRelativeUrl);

                _logger.LogDebugMessage(LogLevel.Tracking, $"Checking out file");
                file.CheckOut();
                client_context.Load(file, f => f.CheckOutType);
                client_context.ExecuteQuery();

                file_info.IsCheckedOut = (file.CheckOutType != CheckOutType.None);
                error_message = null;
                return true;
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }
        }

        bool CheckInDocument(ClientContext client_context, SPFile file_info, string comment, out string error_message)
        {
            try
            {
                // Do check-in 
                _logger.LogDebugMessage(LogLevel.Tracking, "Getting file by server relative url '" + file_info.ServerRelativeUrl + "'");
                // Checks the file in as a major version with the given comment and refreshes
                // file_info.IsCheckedOut from the server's CheckOutType. On failure the flag keeps
                // its previous value and the message is returned through error_message.
                Microsoft.SharePoint.Client.File file = client_context.Web.GetFileByServerRelativeUrl(file_info.ServerRelativeUrl);
                client_context.Load(file);

                _logger.LogDebugMessage(LogLevel.Tracking, "Checking-in file as major version");
                file.CheckIn(comment, CheckinType.MajorCheckIn);
                client_context.Load(file, f => f.CheckOutType);
                client_context.ExecuteQuery();

                file_info.IsCheckedOut = (file.CheckOutType != CheckOutType.None);
                error_message = null;
                return true;
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }
        }

        public bool DeleteDocument(string document_url, out string error_message)
        {
            try
            {
                // Opens its own context for the document URL and delegates. Errors from
                // GetClientContext are caught here and errors from the delete inside the private
                // overload, so both paths return false with a message.
                using (ClientContext client_context = GetClientContext(document_url, weburl: out var weburl))
                {
                    return DeleteDocument(client_context, weburl, out error_message);
                }
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }
        }

        bool DeleteDocument(ClientContext client_context, WebUrl file_web_url, out string error_message)
        {
            try
            {
                // Builds the same single-leading-slash server-relative path as GetDocumentInfo.
                // DeleteObject is only queued and the ExecuteQuery below sends it, so a missing
                // file, or one that cannot be deleted, fails there and is reported as false. The
                // upload methods call this overload with their own context.
                string filePath = SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, file_web_url.FileUrl);
                filePath = "/" + filePath.Trim('/');
                _logger.LogDebugMessage(LogLevel.Tracking, $"Getting file by server relative url '{filePath}'");
                Microsoft.SharePoint.Client.File file = client_context.Web.GetFileByServerRelativeUrl(filePath);
                client_context.Load(file);

                _logger.LogDebugMessage(LogLevel.Trace, $"Deleting file '{filePath}'");
                file.DeleteObject();
                client_context.ExecuteQuery();

                error_message = null;
                return true;
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }            
        }

        SPFile GetDocumentInfo(ClientContext client_context, Guid list_id, WebUrl file_web_url)
        {
            // Throws on any failure, such as a missing file; callers either wrap it or use
            // TryGetDocumentInfo. Loading ListItemAllFields is what supplies the item Id and the
            // UniqueId field, which is cast directly to Guid.
            string filePath = SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, file_web_url.FileUrl);
            filePath = "/" + filePath.Trim('/');

            _logger.LogDebugMessage(LogLevel.Tracking, "Getting file by server relative url '" + filePath + "'");
            Microsoft.SharePoint.Client.File spf = client_context.Web.GetFileByServerRelativeUrl(filePath);
            client_context.Load(spf);
            client_context.Load(spf.ListItemAllFields);
            client_context.ExecuteQuery();

            return new SPFile
            {
                ListId = list_id,
                Id = spf.ListItemAllFields.Id,
                UniqueId = (Guid)spf.ListItemAllFields["UniqueId"],
                Title = spf.Title,
                FileName = spf.Name,
                ServerRelativeUrl = spf.ServerRelativeUrl,
                Url = SPHelper.UrlJoin(client_context.Url, file_web_url.FileUrl),
                IsCheckedOut = (spf.CheckOutType != CheckOutType.None)
            };
        }

        public bool TryGetDocumentInfo(Guid list_id, string document_url, out SPFile document_info)
        {
            // Any exception, including one from GetClientContext, becomes false with document_info
            // null. Nothing is logged, so false does not by itself mean the document is absent.
            try
            {
                using (ClientContext client_context = GetClientContext(document_url, weburl: out var weburl))
                {
                    document_info = GetDocumentInfo(client_context, list_id, weburl);
                    return true;
                }
            }
            catch
            {
                document_info = null;
                return false;
            }
        }

        bool TryGetDocumentInfo(ClientContext client_context, Guid list_id, WebUrl file_web_url, out SPFile file_info)
        {
            // UploadDocument uses the result as its existence test, so any failure, not only
            // file-not-found, makes the upload treat the target as a new document.
            try
            {
                file_info = GetDocumentInfo(client_context, list_id, file_web_url);
                return true;
            }
            catch
            {
                file_info = null;
                return false;
            }
        }

        public bool CreateDocumentSet(string document_set_url, string content_type, IEnumerable<MetadataField> metadata_fields = null)
        {
            // Looks up the named content type on the target library by exact name (the match is
            // done by the server), then creates the folder item at FileUrl with it through
            // CreateFolderItem. Exceptions from any step propagate; only a metadata failure is
            // reported as false, and by then the item has already been created.
            using (var client_context = GetClientContext(document_set_url, out var weburl))
            {
                Microsoft.SharePoint.Client.List document_library = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);
                var docSetContentType = client_context.LoadQuery(document_library.ContentTypes.Where(c => c.Name == content_type));
                client_context.ExecuteQuery();
                if (docSetContentType.FirstOrDefault() == null)
                {
                    throw new Exception("Content Type '" + content_type + "' could not be found");
                }

                Microsoft.SharePoint.Client.ListItem doc_set = CreateFolderItem(client_context, document_library, weburl.FileUrl, docSetContentType.FirstOrDefault());

                // Update Metadata
                if (metadata_fields != null)
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Updating document set metadata");
                    string docset_metadata_error = null;
                    // UpdateListItemMetadata receives the same content type name and looks it up
                    // again among the web's available content types before applying the fields.
                    if (!UpdateListItemMetadata(client_context, doc_set, content_type, metadata_fields, out docset_metadata_error))
                    {
                        _logger.LogDebugMessage(LogLevel.Verbose, "Unable to update document set metadata: " + document_set_url);
                        docset_metadata_error = "Update document metadata failed - " + docset_metadata_error;
                        return false;
                    }
                }
            }

            return true;
        }

        public bool UploadDocument(string file_path, string destination_uri, string content_type, string comments,
            IEnumerable<MetadataField> document_fields, IEnumerable<DocumentPermission> document_permissions,
            DocumentUploadMethods upload_method, out SPFile document_info, out bool is_existing_document, out string error_message)
        {
            // All out values are preset so that every early return leaves them defined.
            is_existing_document = false;
            document_info = null;
            error_message = null;

            try
            {
                WebUrl file_web_url;
                using (var client_context = GetClientContext(destination_uri, out file_web_url))
                {
                    Microsoft.SharePoint.Client.List document_library;
                    try
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting library by root folder '" + file_web_url.ListRootFolder + "'");
                        document_library = GetListFromWebByRootFolder(client_context, file_web_url.ListRootFolder);

                        // The list's base type chooses the route. A document library gets a real
                        // file upload at the URL. A generic list gets a new item with the file at
                        // file_path attached, so is_existing_document stays false there. Any other
                        // type returns false with a message.
                        switch (document_library.BaseType)
                        {
                            case Microsoft.SharePoint.Client.BaseType.DocumentLibrary:
                                return UploadDocument(client_context, file_path, file_web_url, document_library.Id, content_type, comments, document_fields, document_permissions, upload_method, out document_info, out is_existing_document, out error_message);
                            case Microsoft.SharePoint.Client.BaseType.GenericList:
                                return CreateListItem(client_context, document_library, file_path, content_type, document_fields, document_permissions, out document_info, out error_message);
                        }

                        _logger.LogDebugMessage(LogLevel.Verbose, string.Format("List type '{0}' is not supported", document_library.BaseType));
                        error_message = string.Format("List type '{0}' is not supported", document_library.BaseType);
                        return false;
                    }
                    catch (Exception GetListEx)
                    {
                        _logger.LogException(LogLevel.Error, GetListEx);
                        error_message = "Get document library failed - " + GetListEx.Message;
                        return false;
                    }
                }
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }
        }

        bool UploadDocument(ClientContext client_context, string file_path, WebUrl file_web_url, Guid library_id, string content_type, string comments, 
            IEnumerable<MetadataField> document_fields, IEnumerable<DocumentPermission> document_permissions, DocumentUploadMethods upload_method, 
            out SPFile file_info, out bool is_existing_document, out string error_message)
        {
            // Existence is probed first so that upload_method can be applied. With
            // ReplaceDocument, an existing file is deleted and then uploaded as new; with any
            // other method, an existing file receives a new version. A target that does not exist
            // is uploaded as new. If the delete fails, nothing is uploaded and false is returned.
            is_existing_document = TryGetDocumentInfo(client_context, library_id, file_web_url, out file_info);
            var isOwnBuiltClientContext = false;
            if (is_existing_document && upload_method == DocumentUploadMethods.ReplaceDocument)
            {
                if (DeleteDocument(client_context, file_web_url, out error_message))
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Original document removed successfully");
                    is_existing_document = false;

                    // Helps fix immediate delete and get bug
                    client_context = CreateClientContext(new Uri(client_context.Url));
                    // The replacement context is loaded before use because later steps read
                    // Web.ServerRelativeUrl from it. It is built from the previous context's URL,
                    // so it points at the same web. The caller's context is left to the caller;
                    // this one is disposed in the finally block.
                    client_context.Load(client_context.Web);
                    client_context.ExecuteQuery();
                    isOwnBuiltClientContext = true;
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Verbose, "Unable to delete original document at '" + file_web_url.FileUrl + "'. Aborting Replace Document.");
                    // Happens if you can't edit doc, checked out or something in that category if we can't erase the file!!
                    error_message = "Delete document for replace failed - " + error_message;
                    return false;
                }
            }

            try
            {
                if (is_existing_document)
                {
                    _logger.LogDebugMessage(LogLevel.Tracking, "Document detected at Uri. Using UploadNewVersion");
                    // The new-version path does not use content_type, document_fields or
                    // document_permissions; only a newly created document gets metadata and
                    // permissions.
                    if (UploadNewVersion(client_context, file_path, file_info, file_web_url, library_id, comments, out error_message))
                    {
                        error_message = null;
                        return true;
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Verbose, "Upload version failed");
                        error_message = "Upload version failed - " + error_message;
                        return false;
                    }
                }
                else
                {
                    _logger.LogDebugMessage(LogLevel.Tracking, "Folder detected at Uri. Using UploadNewDocument");
                    // On this path file_info is overwritten with the info of the freshly uploaded
                    // document, or left null if the upload failed before it could be read.
                    if (UploadNewDocument(client_context, file_path, file_web_url, library_id, content_type, document_fields, document_permissions, out file_info, out error_message))
                    {
                        error_message = null;
                        return true;
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Verbose, "Upload document failed");
                        error_message = "Upload document failed - " + error_message;
                        return false;
                    }
                }
            }
            finally
            {
                // Disposes only the context created here after a replace; the context passed in
                // belongs to the caller's using block.
                if (isOwnBuiltClientContext)
                {
                    client_context.Dispose();
                }
            }
        }

        bool UploadFile(ClientContext client_context, string file_path, WebUrl file_web_url, out string error_message)
        {
            // The original RequestTimeout is saved and restored in finally because
            // AdjustRequestTimeoutForUpload may raise it on this context, which the caller goes on
            // using. The local file stays open until the upload's ExecuteQuery has run, because
            // CSOM reads ContentStream when the request is sent.
            var initialTimeout = client_context.RequestTimeout;

            try
            {
                var attachmentFileName = ExtractFileName(file_web_url.FileUrl);
                string attachment_name = SPHelper.UrlJoin(client_context.Web.ServerRelativeUrl, file_web_url.FileUrl);
                _logger.LogDebugMessage(LogLevel.Trace, "Opening file stream");
                using (FileStream fs = System.IO.File.OpenRead(file_path))
                {
                    Microsoft.SharePoint.Client.File prirator_file = null;
                    // Only a server FileNotFoundException is treated as 'no file yet'. Any other
                    // error leaves this block and is reported by the outer catch as an upload
                    // failure.
                    try
                    {
                        prirator_file = client_context.Web.GetFileByServerRelativeUrl(attachment_name);
                        client_context.Load(prirator_file);
                        client_context.ExecuteQuery();
                    }
                    catch (ServerException ex) when (ex.ServerErrorTypeName == "System.IO.FileNotFoundException")
                    {
                        prirator_file = null;
                    }

                    // An existing file has its content replaced with SaveBinary. Otherwise a new
                    // file is added to the library root folder's Files with Overwrite set, using
                    // the full server-relative path as its Url.
                    if (prirator_file != null)
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, $"Uploading file stream using FileSaveBinaryInformation: Length={fs.Length}");
                        var saveBinaryInfo = new FileSaveBinaryInformation();
                        saveBinaryInfo.ContentStream = fs;

                        AdjustRequestTimeoutForUpload(fs);

                        prirator_file.SaveBinary(saveBinaryInfo);
                        client_context.Load(prirator_file);
                        client_context.ExecuteQuery();
                    }
                    else
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, $"Uploading file stream using FileCreationInformation: Length={fs.Length}");
                        Microsoft.SharePoint.Client.List document_library = GetListFromWebByRootFolder(client_context, file_web_url.ListRootFolder);
                        client_context.Load(document_library);
                        client_context.ExecuteQuery();

                        FileCreationInformation new_file = new FileCreationInformation();
                        new_file.ContentStream = fs;
                        new_file.Overwrite = true;
                        new_file.Url = attachment_name;

                        AdjustRequestTimeoutForUpload(fs);

                        prirator_file = document_library.RootFolder.Files.Add(new_file);
                        client_context.Load(prirator_file);
                        client_context.ExecuteQuery();
                    }
                    
                    _logger.LogDebugMessage(LogLevel.Trace, "Successfully uploaded file stream");
                    error_message = null;
                    return true;
                }
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }
            finally
            {
                client_context.RequestTimeout = initialTimeout;
            }

            // The threshold is 20 * 1024 * 1024 = 20,971,520 bytes. A file of 20,971,521 bytes or
            // more gets 600,000 ms (10 minutes); smaller files keep the context's current timeout.
            // As a local function it changes the enclosing method's client_context directly.
            void AdjustRequestTimeoutForUpload(Stream stream)
            {
                // If the file is bigger than 20MB, it is a large file, so we will increase the timeout to 10 minutes
                if (stream.Length > 20 * 1024 * 1024)
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Large file size detected. Setting RequestTimeout to 10 mins");
                    client_context.RequestTimeout = (int)TimeSpan.FromMinutes(10).TotalMilliseconds;
                }
            }
        }

        bool UpdateListItemMetadata(ClientContext client_context, Microsoft.SharePoint.Client.ListItem list_item, string content_type_name, IEnumerable<MetadataField> document_fields, out string error_message)
        {
            // Applies an optional content type and then each field to list_item. Everything is
            // committed with one ExecuteQuery at the end, except that each taxonomy field needs
            // its own round trip to load the field definition, and that round trip also sends
            // every update queued so far. Any exception, including a null document_fields or an
            // unknown content type, becomes false with its message.
            try
            {
                ContentType target_content_type = null;
                if (!string.IsNullOrEmpty(content_type_name))
                {
                    // The content type is matched by exact name among the web's available content
                    // types, not the list's. Its Fields are loaded with it so taxonomy fields can
                    // be resolved from it below.
                    IEnumerable<ContentType> contentTypes = client_context.LoadQuery(client_context.Web.AvailableContentTypes.Where(c => c.Name == content_type_name).IncludeWithDefaultProperties(c => c.Fields));
                    client_context.ExecuteQuery();

                    if (contentTypes.Count() > 0)
                    {
                        target_content_type = contentTypes.First();
                        list_item["ContentTypeId"] = target_content_type.Id;
                        list_item.Update();
                    }
                    else
                    {
                        throw new Exception("Content Type '" + content_type_name + "' could not be found");
                    }
                }

                foreach (var field in document_fields)
                {
                    // Some of the fields may contain characters that are encoded in the schema so we need to encode them here for setting values in the library
                    string encoded_name = SPHelper.EncodeColumnName(field.Name);
                    var value = field.Value;

                    // Only non-empty values take the taxonomy path. An empty or null value of any
                    // field type falls through to the plain assignment below and is written as-is.
                    if (!string.IsNullOrEmpty(field.Value))
                    {
                        if (field.Type == "TaxonomyFieldType" || field.Type == "TaxonomyFieldTypeMulti")
                        {                          
                            Microsoft.SharePoint.Client.Field taxfield = null;                       
                            TaxonomyField taxonomy_field = null;
                            // Without a content type the field is resolved from the web's Fields;
                            // otherwise it comes from the chosen content type's Fields. Either
                            // internal name or title can match.
                            if (target_content_type == null)
                            {
                                _logger.LogDebugMessage(LogLevel.Trace, "Getting taxonomy field from web: {0}", field.Name);
                                taxfield = client_context.Web.Fields.GetByInternalNameOrTitle(field.Name);                               
                            }
                            else
                            {
                                _logger.LogDebugMessage(LogLevel.Trace, "Getting taxonomy field from content type: {0}", field.Name);
                                taxfield = target_content_type.Fields.GetByInternalNameOrTitle(field.Name);
                            }

                            // CastTo reinterprets the field as a TaxonomyField so that SspId,
                            // TermSetId and AllowMultipleValues can be read after loading. An
                            // unknown field name fails at this ExecuteQuery.
                            taxonomy_field = client_context.CastTo<TaxonomyField>(taxfield);
                            client_context.Load(taxonomy_field);
                            client_context.ExecuteQuery();
                            if (taxonomy_field == null)
                            {
                                throw new Exception("Taxonomy field could not be found: " + field.Name);
                            }

                            // A TaxonomyClient is created per taxonomy field from the field's term
                            // store (SspId) and term set, and it is disposed once the value has
                            // been set.
                            using (TaxonomyClient taxClient = TaxonomyClient.Create(_logger, client_context, taxonomy_field.SspId, taxonomy_field.TermSetId))
                            {
                                // If fields are a Multi-valued term set, split and then find term per value .. add to collection and then use SetFieldValueByCollection
                                // MultiValue term sets use ; as separator, so split on that
                                if (taxonomy_field.AllowMultipleValues)
                                {
                                    Collection<Microsoft.SharePoint.Client.Taxonomy.Term> values = new Collection<Microsoft.SharePoint.Client.Taxonomy.Term>();
                                    // Splits on semicolons that are not followed by '#':
                                    // 'Label|Red;Label|Blue' gives two values, while a ';#'
                                    // sequence such as in 'a;#b' stays inside one value.
                                    var meta_values = Regex.Split(field.Value, @";(?!#)");
                                    foreach (var val in meta_values)
                                    {
                                        Microsoft.SharePoint.Client.Taxonomy.Term term = null;
                                        // A value starting with 'Label|' in any case, e.g.
                                        // 'label|Red', is looked up by the text after the prefix
                                        // as a label. Any other value goes to GetTermByLabelAndId
                                        // unchanged.
                                        if (val.StartsWith(TERM_LABEL_PREFIX, StringComparison.CurrentCultureIgnoreCase))
                                        {
                                            string labelName = val.Substring(TERM_LABEL_PREFIX.Length);
                                            term = taxClient.GetTermByLabel(labelName);                                            
                                        }
                                        else
                                        {
                                            term = taxClient.GetTermByLabelAndId(val);
                                        }

                                        values.Add(term);                                        
                                    }

                                    _logger.LogDebugMessage(LogLevel.Trace, "Setting field '{0}' term values", field.Name);
                                    // All terms are written in one call using the current
                                    // culture's LCID. The Update is only queued; it is sent by the
                                    // next taxonomy field's load or by the final ExecuteQuery.
                                    taxonomy_field.SetFieldValueByCollection(list_item, values, CultureInfo.CurrentCulture.LCID);
                                    list_item.Update();
                                }
                                else
                                {
                                    Microsoft.SharePoint.Client.Taxonomy.Term term = null;
                                    if (field.Value.StartsWith(TERM_LABEL_PREFIX, StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        string labelName = field.Value.Substring(TERM_LABEL_PREFIX.Length);
                                        term = taxClient.GetTermByLabel(labelName);
                                    }
                                    else
                                    {
                                        term = taxClient.GetTermByLabelAndId(field.Value);
                                    }
                                   
                                    _logger.LogDebugMessage(LogLevel.Trace, "Setting field '{0}' term value", field.Name);
                                    taxonomy_field.SetFieldValueByTerm(list_item, term, CultureInfo.CurrentCulture.LCID);
                                    list_item.Update();
                                }
                            }

                            // do not continue on to normal set value as its taxonomy
                            continue;
                        }
                    }

                    _logger.LogDebugMessage(LogLevel.Trace, "Setting field value: Name='" + field.Name + "', InternalName='" + encoded_name + "', Value='" + field.Value + "'");
                    // Plain fields are assigned the string value under the encoded internal name.
                    list_item[encoded_name] = field.Value;
                    list_item.Update();
                }

                // Sends every Update queued since the last round trip; a failure here is reported
                // as false like any earlier error.
                client_context.ExecuteQuery();

                error_message = null;
                return true;
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }
        }

        public bool UploadNewVersion(string file_path, string destination_uri, string comments, out SPFile file_info, out string error_message)
        {
            // The file must already exist: its info is fetched before anything is uploaded, and
            // failure there returns false. Library lookup, info lookup and upload failures each
            // carry a distinct message prefix.
            file_info = null;
            error_message = null;

            try
            {
                WebUrl file_web_url;
                using (var client_context = GetClientContext(destination_uri, out file_web_url))
                {
                    Microsoft.SharePoint.Client.List document_library;
                    try
                    {
                        _logger.LogDebugMessage(LogLevel.Tracking, "Getting library by root folder '" + file_web_url.ListRootFolder + "'");
                        document_library = GetListFromWebByRootFolder(client_context, file_web_url.ListRootFolder);
                    }
                    catch (Exception GetListEx)
                    {
                        _logger.LogException(LogLevel.Error, GetListEx);
                        error_message = "Get document library failed - " + GetListEx.Message;
                        return false;
                    }

                    try
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, "Getting document info by url '" + file_web_url.FileUrl + "'");
                        file_info = GetDocumentInfo(client_context, document_library.Id, file_web_url);
                    }
                    catch (Exception e)
                    {
                        _logger.LogException(LogLevel.Error, e);
                        error_message = "Get document info failed - " + e.Message;
                        return false;
                    }

                    return UploadNewVersion(client_context, file_path, file_info, file_web_url, document_library.Id, comments, out error_message);
                }
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }
        }

        bool UploadNewVersion(ClientContext client_context, string file_path, SPFile file_info, WebUrl file_web_url, Guid library_id, string comments, out string error_message)
        {
            // Checks the file out only if it is not already checked out, overwrites its content
            // through UploadFile, then checks it in as a major version with comments. Once the
            // upload has succeeded the method returns true and clears error_message, whatever the
            // check-in reports.
            if (!file_info.IsCheckedOut)
            {
                _logger.LogDebugMessage(LogLevel.Trace, "Checking out document");
                if (!CheckOutDocument(client_context, file_info, out error_message))
                {
                    _logger.LogDebugMessage(LogLevel.Verbose, "Unable to checkout document: " + file_info.Url);
                    // If it fails to check-out or the document is read only by default it counts as not being able to be edited or uploaded to
                    // This is a system failure should just... stop all together
                    error_message = "Checkout document failed - " + error_message;
                    return false;
                }
            }

            _logger.LogDebugMessage(LogLevel.Trace, "Uploading file");
            if (!UploadFile(client_context, file_path, file_web_url, out error_message))
            {
                _logger.LogDebugMessage(LogLevel.Verbose, "Unable to upload file: " + file_info.Url);
                error_message = "Upload file failed - " + error_message;
                return false;
            }            

            _logger.LogDebugMessage(LogLevel.Trace, "Checking in document");
            CheckInDocument(client_context, file_info, comments, out error_message);
            error_message = null;
            return true;
        }

        bool UploadNewDocument(ClientContext client_context, string file_path, WebUrl file_web_url, Guid library_id, 
            string content_type, IEnumerable<MetadataField> document_fields, 
            IEnumerable<DocumentPermission> document_permissions, out SPFile file_info, out string error_message)
        {
            // Runs upload, info lookup, checkout, item load, metadata, optional permissions and
            // check-in, in that order. After the bytes are uploaded, an explicit failure in a
            // later step sets fatalFailure so the finally block deletes the new file. A failed
            // upload, or an exception thrown by a step, is not followed by that delete.
            file_info = null;
            error_message = null;
            bool fatalFailure = false;

            try
            {
                _logger.LogDebugMessage(LogLevel.Trace, "Uploading file");
                if (!UploadFile(client_context, file_path, file_web_url, out error_message))
                {
                    _logger.LogDebugMessage(LogLevel.Verbose, string.Format("Unable to upload file: {0}", file_web_url));
                    error_message = "Upload file failed - " + error_message;
                    return false;
                }

                _logger.LogDebugMessage(LogLevel.Trace, "Getting document info");
                file_info = GetDocumentInfo(client_context, library_id, file_web_url);
                if (file_info == null)
                {
                    _logger.LogDebugMessage(LogLevel.Verbose, string.Format("Unable to get document info: {0}", file_web_url));
                    error_message = string.Format("Unable to get document info: {0}", file_web_url);
                    fatalFailure = true;
                    return false;
                }

                if (!file_info.IsCheckedOut)
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Checking out document");
                    if (!CheckOutDocument(client_context, file_info, out error_message))
                    {
                        _logger.LogDebugMessage(LogLevel.Verbose, string.Format("Unable to checkout document: {0}", file_web_url));
                        // If it fails to check-out or the document is read only by default it counts as not being able to be edited or uploaded to
                        // This is a system failure should just... stop all together
                        error_message = "Checkout document failed - " + error_message;
                        fatalFailure = true;
                        return false;
                    }
                }

                _logger.LogDebugMessage(LogLevel.Tracking, "Getting file by server relative url '" + file_info.ServerRelativeUrl + "'");
                // The list item is reached through the file's ListItemAllFields, so metadata and
                // permission changes apply to the item behind the uploaded file.
                Microsoft.SharePoint.Client.File file = client_context.Web.GetFileByServerRelativeUrl(file_info.ServerRelativeUrl);            
                Microsoft.SharePoint.Client.ListItem item = file.ListItemAllFields;              
                client_context.Load(file);
                client_context.Load(item);
                client_context.ExecuteQuery();

                _logger.LogDebugMessage(LogLevel.Trace, "Updating document metadata");
                if (!UpdateListItemMetadata(client_context, item, content_type, document_fields, out error_message))
                {
                    _logger.LogDebugMessage(LogLevel.Verbose, string.Format("Unable to update document metadata: {0}", file_web_url));
                    error_message = "Update document metadata failed - " + error_message;
                    fatalFailure = true;
                    return false;
                }

                // Permissions are optional; a null or empty sequence leaves the item's inherited
                // permissions untouched.
                if (document_permissions != null && document_permissions.Any())
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Updating document security");
                    if (!UpdateListItemSecurity(client_context, item, document_permissions, out string security_error))
                    {
                        _logger.LogDebugMessage(LogLevel.Verbose, string.Format("Unable to update document permissions: {0}", file_web_url));
                        error_message = "Update document permissions failed - " + security_error;
                        fatalFailure = true;
                        return false;
                    }
                }

                // IsCheckedOut was set by GetDocumentInfo or by the checkout step above; a
                // checked-out file is checked in with an empty comment, and the outcome of the
                // check-in does not change the true result.
                if (file_info.IsCheckedOut)
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Checking in document");
                    CheckInDocument(client_context, file_info, "", out error_message);
                }

                error_message = null;
                return true;
            }
            finally
            {
                if (fatalFailure == true)
                {
                    _logger.LogDebugMessage(LogLevel.Error, "Deleting uploaded document due to previous error");
                    // The delete runs after the return value has been decided, and its own error
                    // is discarded through ignoreErr, so the caller still sees the original
                    // failure message.
                    DeleteDocument(client_context, file_web_url, out var ignoreErr);
                }
            }
        }

        bool CreateListItem(ClientContext client_context, Microsoft.SharePoint.Client.List list, string attachment_path, string content_type,
            IEnumerable<MetadataField> fields, IEnumerable<DocumentPermission> permissions, out SPFile list_item_info, out string error_message)
        {
            // Creates a generic-list item rather than a file. AddItem only queues the item; the
            // ExecuteQuery inside UpdateListItemMetadata creates it together with its fields.
            // Permissions are applied next, then the file at attachment_path is added as an
            // attachment. A metadata or permission failure sets fatal_failure, and the finally
            // block then tries to delete the item, logging any delete error at Tracking level.
            error_message = null;
            list_item_info = null;

            Microsoft.SharePoint.Client.ListItem item = null;
            bool fatal_failure = false;
            try
            {
                _logger.LogDebugMessage(LogLevel.Trace, "Adding list item");
                item = list.AddItem(new ListItemCreationInformation());

                _logger.LogDebugMessage(LogLevel.Trace, "Updating list item metadata");
                if (!UpdateListItemMetadata(client_context, item, content_type, fields, out error_message))
                {
                    _logger.LogDebugMessage(LogLevel.Verbose, string.Format("Unable to update list item metadata: Id={0}", item.Id));
                    error_message = "Update list item metadata failed - " + error_message;
                    fatal_failure = true;
                    return false;
                }

                if (permissions != null && permissions.Any())
                {
                    _logger.LogDebugMessage(LogLevel.Trace, "Updating list item security");
                    if (!UpdateListItemSecurity(client_context, item, permissions, out string security_error))
                    {
                        _logger.LogDebugMessage(LogLevel.Verbose, string.Format("Unable to update list item permissions: Id={0}", item.Id));
                        error_message = "Update list item permissions failed - " + security_error;
                        fatal_failure = true;
                        return false;
                    }
                }

                _logger.LogDebugMessage(LogLevel.Trace, "Opening file stream '" + attachment_path + "'");
                // The file is opened read-only and kept open until ExecuteQuery has sent the
                // attachment. The attachment is named after the local file name, so a path ending
                // in scan.pdf gives scan.pdf.
                using (FileStream strea = new FileStream(attachment_path, FileMode.Open, System.IO.FileAccess.Read))
                {
                    AttachmentCreationInformation new_attachment = new AttachmentCreationInformation();
                    new_attachment.FileName = Path.GetFileName(attachment_path);
                    new_attachment.ContentStream = strea;

                    _logger.LogDebugMessage(LogLevel.Trace, string.Format("Adding attachment file '{0}', Size = {1} bytes", new_attachment.FileName, strea.Length));
                    Microsoft.SharePoint.Client.Attachment added_attachment = item.AttachmentFiles.Add(new_attachment);
                    client_context.Load(added_attachment);
                    client_context.ExecuteQuery();

                    _logger.LogDebugMessage(LogLevel.Trace, string.Format("List Item Id = {0}", item.Id));
                    // Return some info, filter files probably won't work because they won't know the root url from attachment id (use 1 component from Sharepoint.Client.Attachment)
                    list_item_info = new SPFile();
                    // The returned SPFile describes the list item: Id is the item id and FileName
                    // the attachment name, while ServerRelativeUrl and Url are null, so this
                    // result does not work with methods that resolve documents by URL.
                    list_item_info.ListId = list.Id;
                    list_item_info.Id = item.Id;
                    list_item_info.FileName = added_attachment.FileName;
                    list_item_info.Title = (string)item["Title"];
                    list_item_info.ServerRelativeUrl = null;
                    list_item_info.Url = null;
                    return true;
                }
            }
            finally
            {
                if (fatal_failure == true)
                {
                    try
                    {
                        // Try to remove item
                        _logger.LogDebugMessage(LogLevel.Error, "Deleting list item due to previous error");
                        item.DeleteObject();
                        client_context.ExecuteQuery();
                    }
                    catch (Exception ExDelete)
                    {
                        _logger.LogException(LogLevel.Tracking, ExDelete);
                    }
                }
            }
        }

        #endregion

        #region Searching

        /// <summary>
        /// Gets all SharePoint 2013 workflow associations for specifed list Url (includes description and if InstantiationUrl is available)
        /// </summary>
        /// <param name="page_url">URL of SharePoint List View</param>
        /// <returns>IEnumberable containing workflow association info</returns>
        public IEnumerable<SPWorkflowAssociation> GetListWorkflowAssociations(string page_url)
        {
            // Lists only associations that are enabled and allow manual start, loading just Name,
            // Id and Description. ToArray creates the SPWorkflowAssociation objects before the
            // using block disposes the context, so the returned sequence does not depend on it.
            using (var client_context = GetClientContext(page_url, out var weburl))
            {
                Microsoft.SharePoint.Client.List document_library = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);

                var ListWorkflowAssociations = client_context.LoadQuery(
                    document_library.WorkflowAssociations.Where(workflow => workflow.Enabled == true && workflow.AllowManual == true)
                    .Include(
                        workflow => workflow.Name, 
                        workflow => workflow.Id, 
                        workflow => workflow.Description));

                _logger.LogDebugMessage(LogLevel.Trace, "Getting workflow templates for list: " + document_library.RootFolder.ServerRelativeUrl);
                client_context.ExecuteQuery();

                _logger.LogDebugMessage(LogLevel.Trace, "Parsing list workflow associations");
                return ListWorkflowAssociations.Select(workflow_association => new SPWorkflowAssociation(workflow_association)).ToArray();
            }
        }

        #endregion

        #region Processing

        /// <summary>
        /// Starts a SharePoint 2013 workflow for the specifed SPFile object
        /// </summary>
        /// <param name="document_info">SPFile result document to start workflow for(search results should contain 'SPFile Url field'), must be an exact match/SPFile.Url field</param>
        /// <param name="association_type">Type of workflow association (List Workflow or Content Type)</param>
        /// <param name="association_name">Name of workflow association/subscription</param>
        /// <param name="content_type_name">Content Type Name (if association type is ContentType)</param>
        /// <param name="initiation_parameters">The parameters to pass to the workflow initiator/Use the WorkflowAssociation.InstantiationUrl to get valid parameters</param>
        /// <param name="error_message">Set on exception</param>
        /// <returns>Returns true if successfull</returns>
        public bool StartSP2013Workflow(SPFile document_info, WorkflowAssociationTypes association_type, 
            string association_name, string content_type_name, 
            Dictionary<string, object> initiation_parameters, out string error_message)
        {
            var successfull = false;
            error_message = "";

            // Resolves the library from document_info.Url, finds a workflow subscription by name
            // through the WorkflowServicesManager, and starts it on list item document_info.Id
            // with initiation_parameters. Every failure, including an unknown content type or
            // subscription name, is logged and returned as false with the exception message; on
            // success error_message is an empty string, not null.
            try
            {
                WebUrl weburl;
                using (var client_context = GetClientContext(document_info.Url, out weburl))
                {
                    Microsoft.SharePoint.Client.List document_library = GetListFromWebByRootFolder(client_context, weburl.ListRootFolder);

                    _logger.LogDebugMessage(LogLevel.Trace, "Loading WorkflowServicesManager");
                    var wService_manager = new Microsoft.SharePoint.Client.WorkflowServices.WorkflowServicesManager(client_context, client_context.Web);
                    var wSubscription_service = wService_manager.GetWorkflowSubscriptionService();
                    WorkflowSubscriptionCollection wSubscriptions = null;

                    switch(association_type)
                    {
                        case WorkflowAssociationTypes.List:
                            _logger.LogDebugMessage(LogLevel.Trace, "Getting workflow subscriptions for list: " + weburl.ListRootFolder);
                            wSubscriptions = wSubscription_service.EnumerateSubscriptionsByList(document_library.Id);
                            client_context.Load(wSubscriptions);
                            client_context.ExecuteQuery();
                            break;
                        // For ContentType associations, the named content type must exist among
                        // the library's visible content types (case-insensitive). Subscriptions
                        // are then enumerated for the whole list and matched by name, as in the
                        // List case.
                        case WorkflowAssociationTypes.ContentType:
                            _logger.LogDebugMessage(LogLevel.Trace, "Getting content type: " + content_type_name);
                            var ListContentTypes = client_context.LoadQuery(
                                document_library.ContentTypes
                                .Where(type => type.Hidden == false));
                            client_context.ExecuteQuery();

                            if (ListContentTypes.FirstOrDefault(type => string.Equals(type.Name, content_type_name, StringComparison.CurrentCultureIgnoreCase)) == null)
                            {
                                throw new Exception("Content type '" + content_type_name + "' does not exist");
                            }

                            _logger.LogDebugMessage(LogLevel.Trace, "Getting workflow assocations for content type: " + content_type_name);
                            wSubscriptions = wSubscription_service.EnumerateSubscriptionsByList(document_library.Id);
                            client_context.Load(wSubscriptions);
                            client_context.ExecuteQuery();
                            break;
                    }

                    // Names are compared case-insensitively using the current culture. If
                    // association_type matched neither case, wSubscriptions is still null, and
                    // this line throws into the catch, giving false.
                    var workflowToStart = wSubscriptions.FirstOrDefault(workflow => string.Equals(workflow.Name, association_name, StringComparison.CurrentCultureIgnoreCase));
                    if (workflowToStart == null)
                    {
                        throw new Exception("Unable to find workflow subscription '" + association_name + "'");
                    }

                    _logger.LogDebugMessage(LogLevel.Trace, "Loading WorkflowInstanceService");
                    var wInstanceService = wService_manager.GetWorkflowInstanceService();
                    client_context.Load(wInstanceService);
                    client_context.ExecuteQuery();

                    _logger.LogDebugMessage(LogLevel.Trace, "Starting SharePoint 2013 Workflow: {0}", workflowToStart.Name);
                    // StartWorkflowOnListItem is only queued and is sent by the following
                    // ExecuteQuery. document_info.Id must be the item id within the library
                    // resolved above.
                    wInstanceService.StartWorkflowOnListItem(
                        workflowToStart, 
                        document_info.Id, 
                        initiation_parameters);
                    client_context.ExecuteQuery();                    
                }

                successfull = true;
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                successfull = false;
            }

            return successfull;
        }
        #endregion

        bool UpdateListItemSecurity(ClientContext client_context, Microsoft.SharePoint.Client.ListItem list_item, IEnumerable<DocumentPermission> document_permissions, out string error_message)
        {
            // Replaces inherited permissions with explicit ones. BreakRoleInheritance(false,
            // false) copies no existing role assignments and does not clear child scopes; it is
            // queued and sent with the first ExecuteQuery below, together with the group and
            // role-definition loads. An unknown role or principal aborts the loop and returns
            // false, but assignments of earlier permissions have already been sent by the
            // per-principal round trips.
            try
            {
                _logger.LogDebugMessage(LogLevel.Trace, "Removing inherited permissions from document");
                list_item.BreakRoleInheritance(false, false);

                _logger.LogDebugMessage(LogLevel.Trace, "Getting groups and role definitions for web: " + client_context.Web.Title);
                // Only group titles and role names are loaded, since those are the only properties
                // matched on below.
                IEnumerable<Microsoft.SharePoint.Client.Group> site_groups = client_context.LoadQuery(client_context.Web.SiteGroups.Include(site => site.Title));
                IEnumerable<RoleDefinition> role_definitions = client_context.LoadQuery(client_context.Web.RoleDefinitions.Include(role => role.Name));
                client_context.ExecuteQuery();

                foreach (DocumentPermission permission in document_permissions)
                {
                    // Group or User?
                    Microsoft.SharePoint.Client.Principal target_principal = null;
                    // A permission is treated as a group only when GroupName is set and UserName
                    // is empty. Everything else resolves MemberName with EnsureUser, which adds
                    // that user to the web if needed. Group titles and role names are compared
                    // case-insensitively through ToLower.
                    if (!string.IsNullOrEmpty(permission.GroupName) && string.IsNullOrEmpty(permission.UserName)) // its a group
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, "Getting site group by name: " + permission.GroupName);
                        target_principal = site_groups.FirstOrDefault(g => g.Title.ToLower() == permission.GroupName.ToLower());
                    }
                    else // this is a user, login name needed for role definition binding
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, "Getting user by login name: " + permission.MemberName);
                        target_principal = client_context.Web.EnsureUser(permission.MemberName);
                    }

                    // Needs explicit load for ExecuteQuery to work
                    client_context.Load(target_principal);
                    // This per-principal round trip also sends the role assignment queued for the
                    // previous permission.
                    client_context.ExecuteQuery();

                    // Create role definition bindings and add roles by role name (case insensitive)
                    RoleDefinitionBindingCollection role_bindings = new RoleDefinitionBindingCollection(client_context);
                    // Every name in RoleNames is bound for this principal. An unknown name throws
                    // before the assignment is added, so that principal gets no roles from this
                    // call.
                    foreach (string role_name in permission.RoleNames)
                    {
                        _logger.LogDebugMessage(LogLevel.Trace, "Getting role definition by name: " + role_name);
                        RoleDefinition target_role_definition = role_definitions.FirstOrDefault(r => r.Name.ToLower() == role_name.ToLower());
                        if (target_role_definition == null)
                        {
                            throw new Exception("Role definition does not exist: " + role_name);
                        }
                        _logger.LogDebugMessage(LogLevel.Tracking, "Adding role definition binding");
                        role_bindings.Add(target_role_definition);
                    }

                    // The assignment is only queued here; it is sent by the next principal's round
                    // trip or by the final ExecuteQuery.
                    list_item.RoleAssignments.Add(target_principal, role_bindings);
                }

                _logger.LogDebugMessage(LogLevel.Trace, "Updating permissions on list item");
                list_item.Update();
                // This final round trip commits the last queued assignment and the item update.
                client_context.ExecuteQuery();
                error_message = null;
                return true;
            }
            catch (Exception exx)
            {
                _logger.LogException(LogLevel.Error, exx);
                error_message = exx.Message;
                return false;
            }            
        }

        /// <summary>
        /// There is nothing to release: the class holds only the settings and the logger, and each
        /// ClientContext belongs to the method, or to the returned helper object, that created it.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
