/*
 * Talks to a DocuShare server through its HTTP/XML interface under /dscgi/ds.py/. It logs in,
 * reads class schemas and object properties, searches, lists collections, creates collections and
 * documents, downloads files and uploads amended versions. Every call goes through HttpRequest,
 * which serializes an XML request model, sends the session cookie held in _authToken and replaces
 * that cookie whenever a response carries Set-Cookie. Connect must run first, because it sets the
 * base URL and the connection parameters that every request reads. Most public methods wrap a
 * private worker and turn its exceptions into WebClientResult errors; the workers log and rethrow.
 * Responses arrive as multistatus XML and are deserialized into model types.
 */
#region Using Directives

using PriraTor.Connectors.DocuShare.Library.Exceptions;
using PriraTor.Connectors.DocuShare.Library.Models;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

using Microsoft.Win32;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

using IStreamReader = System.IO.StreamReader;

#endregion

namespace PriraTor.Connectors.DocuShare.Library
{
    /// <summary>
    /// Holds one session's state: the server and API base URLs, the connection parameters, the
    /// cookie token and the logged-in user's name and handle number. Nothing is cached between
    /// calls. Each search or property read that needs custom classes or fields fetches the class
    /// schemas again with its own PROPFIND before the main request.
    /// </summary>
    internal class WebClient : IWebClient, IDisposable
    {
        #region Log Handling

        /// <summary>
        /// Receives a level and a message from LogMessage; when it is null, those messages are
        /// dropped.
        /// </summary>
        private WebClientLogger _loggerCallback;
        public WebClientLogger LoggerCallback
        {
            get => _loggerCallback;
            set => _loggerCallback = value;
        }

        /// <summary>
        /// Receives exceptions from LogException together with the inner-exception flag; when it is
        /// null, exceptions are not logged.
        /// </summary>
        private WebClientExceptionLogger _exceptionLoggerCallback;
        public WebClientExceptionLogger ExceptionLoggerCallback
        {
            get => _exceptionLoggerCallback;
            set => _exceptionLoggerCallback = value;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Set by Connect from the Server parameter with any trailing slash removed; null before
        /// the first Connect.
        /// </summary>
        private Uri _serverUrl;
        public Uri ServerUrl => _serverUrl;

        /// <summary>
        /// Raw value of the last Set-Cookie header received, sent back unchanged as the Cookie
        /// header. It is empty at construction and after Disconnect. Connect sets it to null before
        /// logging in, and IsConnected treats both null and empty as not connected.
        /// </summary>
        private string _authToken = "";
        public string AuthToken => _authToken;

        /// <summary>
        /// Server URL plus /dscgi/ds.py/, keeping the trailing slash. That slash makes new
        /// Uri(_baseApiUrl, endpoint) append endpoints such as PROPFIND/x instead of replacing the
        /// ds.py segment.
        /// </summary>
        private Uri _baseApiUrl;

        /// <summary>
        /// Stored by Connect. HttpRequest reads ProxyAddress from it on every call, so no request
        /// can be made before Connect has run.
        /// </summary>
        private ConnectionParams _connectionparams;

        /// <summary>
        /// Taken from the DocuShare-user header of a successful login response.
        /// </summary>
        private string _loggedInUserName;
        public string LoggedInUserName => _loggedInUserName;

        /// <summary>
        /// Parsed by Connect from the part of the DocuShare-handle login header after its first
        /// hyphen.
        /// </summary>
        private int _loggedInUserHandleNum;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logger"></param>
        public WebClient(ILogger logger)
        {
            _authToken = "";
            // The logger's two methods become the callbacks, so this client logs through the same
            // ILogger that the caller holds.
            _loggerCallback = logger.LogDebugMessage;
            _exceptionLoggerCallback = logger.LogException;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logger_callback"></param>
        /// <param name="exception_logger_callback"></param>
        public WebClient(WebClientLogger logger_callback = null,
            WebClientExceptionLogger exception_logger_callback = null)
        {
            // Either callback may be null; LogMessage and LogException then skip that kind of
            // output.
            _loggerCallback = logger_callback;
            _exceptionLoggerCallback = exception_logger_callback;
        }

        #endregion

        #region Log Handling

        public void LogMessage(LogLevel log_level, string message)
        {
            _loggerCallback?.Invoke(log_level, message);
        }

        /// <summary>
        /// log_inner_exceptions is passed through unchanged; Connect passes true, so a failed login
        /// logs the whole exception chain.
        /// </summary>
        public void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
        {
            _exceptionLoggerCallback?.Invoke(log_level, ex, log_inner_exceptions);
        }

        #endregion

        #region Configuration

        public bool ServiceMode { get; set; }

        #endregion

        #region Connect and Disconnect

        /// <summary>
        /// Connect to existing account with username and password.
        /// </summary>
        /// <param name="connection_info"></param>
        /// <returns></returns>
        public ConnectStatus Connect(ConnectionParams connection_info)
        {
            // This line and the next run before the try block. A Server value that is not an
            // absolute URI makes the Uri constructor throw to the caller instead of yielding
            // ConnectStatus.Error. The trim ensures the appended path starts with exactly one
            // slash.
            _serverUrl = new Uri(connection_info.Server.TrimEnd('/'));
            _baseApiUrl = new Uri(_serverUrl + "/dscgi/ds.py/");
            _connectionparams = connection_info;

            // An empty domain is replaced by DocuShare in the stored parameters, so the login
            // request and any later reads of _connectionparams.Domain see that default.
            if (string.IsNullOrEmpty(_connectionparams.Domain))
            {
                LogMessage(LogLevel.Info, "Using default DocuShare domain");
                _connectionparams.Domain = "DocuShare";
            }

            // The old token is cleared so that, if login fails without a Set-Cookie header,
            // IsConnected reports false. On success, UpdateAuthToken inside HttpRequest stores the
            // LOGIN response's cookie.
            _authToken = null;

            try
            {
                LogMessage(LogLevel.Debug, "Connnecting to docushare via HTTP/XML Interface");

                var loginRequest = new LoginRequest()
                {
                    Username = _connectionparams.Username,
                    Password = _connectionparams.Password,
                    Domain = _connectionparams.Domain
                };

                // The login goes out without a Cookie header. HttpRequest returns HTTP error
                // responses instead of throwing, so the switch below sees 401, 403 and 404 as
                // status codes.
                using (var loginResponse = HttpRequest("POST", "LOGIN",
                    null, loginRequest, include_auth_token: false))
                {
                    if (loginResponse.StatusCode == HttpStatusCode.OK)
                    {
                        _loggedInUserName = loginResponse.Headers["DocuShare-user"];
                        // The DocuShare-handle header is split on hyphens and its second piece is
                        // parsed, so a value of the form Name-42 gives 42. A header without a
                        // hyphen, or a missing header, throws here; that exception ends as
                        // ConnectStatus.Error through the catch below.
                        _loggedInUserHandleNum = StringConverter.ConvertToInteger(
                            loginResponse.Headers["DocuShare-handle"].Split('-')[1]);
                        return ConnectStatus.Success;
                    }
                    LogMessage(LogLevel.Critical,$"Failed to connect to Docushare server. Status code: {loginResponse.StatusCode}");
                    // Any status other than 200 is logged as critical. Forbidden, NotFound and
                    // Unauthorized get their own results; every other status maps to Error.
                    switch (loginResponse.StatusCode)
                    {
                        case HttpStatusCode.Forbidden:
                            return ConnectStatus.Forbidden;
                        case HttpStatusCode.NotFound:
                            return ConnectStatus.NotFound;
                        case HttpStatusCode.Unauthorized:
                            return ConnectStatus.Unauthorised;
                        default:
                            return ConnectStatus.Error;
                    }
                }
            }
            catch (Exception ex)
            {
                // Transport failures other than HTTP error statuses, serialization errors and
                // header parsing errors land here and fall through to the Error return.
                LogException(LogLevel.Error, ex, true);
            }

            return ConnectStatus.Error;
        }

        /// <summary>
        /// Set the http client back to its initialisation state
        /// </summary>
        public void Disconnect()
        {
            // Only the local token is cleared, and no logout request is sent. The URLs and
            // parameters stay set, so Connect can be called again; any request made before then
            // sends an empty Cookie header.
            _authToken = "";
        }

        #endregion

        #region Custom Properties

        /// <summary>
        /// Returns the property schemas of one class, matched by exact, case-sensitive name in the
        /// list from GetClassSchemas.
        /// </summary>
        public WebClientResult<List<PropSchema>> GetClassProperties(string class_name)
        {
            try
            {
                // The schema of class_name is used. No schema of that name makes First() throw,
                // and that is reported as an error result.
                return WebClientResult<List<PropSchema>>.Ok(GetClassSchemas(class_name).First()?.PropSchemas.ToList());
            }
            catch (Exception ex)
            {
                return WebClientResult<List<PropSchema>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns the name of every custom class on the server, whatever its base class.
        /// </summary>
        public WebClientResult<List<string>> GetCustomClasses()
        {
            try
            {
                return WebClientResult<List<string>>.Ok(GetCustomClassNames());
            }
            catch (Exception ex)
            {
                return WebClientResult<List<string>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Keeps custom types only. An empty base_filter keeps all of them; otherwise BaseClass
        /// must equal it exactly, with case. Each call fetches the schemas from the server again.
        /// </summary>
        private List<string> GetCustomClassNames(string base_filter = "")
        {
            return GetClassSchemas()
                .Where(s => s.IsCustomType && (base_filter == "" || s.BaseClass == base_filter))
                .Select(s => s.Name)
                .ToList();
        }

        /// <summary>
        /// Collects a 'Class || Property' string for each property whose MenuLength is above zero,
        /// across all class schemas. Schemas without a property list are skipped.
        /// </summary>
        public WebClientResult<List<string>> GetMenuPropertiesFromSchema()
        {
            try
            {
                var menuItems = new List<string>();
                foreach (var schema in GetClassSchemas())
                {
                    if (schema.PropSchemas != null)
                    {
                        foreach (var prop in schema.PropSchemas.Where(p => p.MenuLength > 0))
                        {
                            LogMessage(LogLevel.Debug, $"Property {prop.Name} has {prop.MenuLength} menu items");
                            menuItems.Add(schema.Name + " || " + prop.Name);
                        }
                    }
                }
                return WebClientResult<List<string>>.Ok(menuItems);
            }
            catch (Exception ex)
            {
                return WebClientResult<List<string>>.Error(ex.Message);
            }
        }

        public string[] FormatPropertyItems(List<PropItem> prop_items)
        {
            // Renders each menu item as 'position. value', for example '3. Red' for position 3.
            // FormatMenuPropertyValue later reads back the leading 3 from such a string. A null
            // list gives null.
            return prop_items?.Select(item => $"{item.Position}. {item.Value}").ToArray();
        }

        public WebClientResult<List<PropItem>> GetPropertyMenuItems(string class_name, string property_name)
        {
            try
            {
                // Class and property names match case-insensitively under the current culture,
                // unlike the exact class filter inside GetClassSchemas.
                var schema = GetClassSchemas().FirstOrDefault(c => string.Equals(c.Name, class_name, StringComparison.CurrentCultureIgnoreCase));
                var property = schema?.PropSchemas?.FirstOrDefault(p => p.Name.Equals(property_name, StringComparison.CurrentCultureIgnoreCase));

                // A missing class, a missing property and a property without items all produce the
                // same error result.
                if (property?.Items != null)
                {
                    return WebClientResult<List<PropItem>>.Ok(property.Items);
                }
                else
                {
                    return WebClientResult<List<PropItem>>.Error("Failed to get Property Menu Items");
                }
            }
            catch (Exception ex)
            {
                return WebClientResult<List<PropItem>>.Error(ex.Message);
            }
        }

        #endregion

        #region Server Test Connection & Version

        /// <summary>
        /// Test connection to the server.
        /// </summary>
        public bool IsConnected
        {
            // The probe reads the Server object's info. Only ApiException, raised for a non-207
            // status, is caught here. Other failures, such as a transport error or 'Object not
            // found', propagate out of this getter.
            get
            {
                var connected = false;

                // We cannot test a connection unless we know the auth token
                if (!string.IsNullOrEmpty(_authToken))
                {
                    try
                    {
                        // Just try and get the server info object, that's our test
                        GetObjectInfoInternal("Server");
                        connected = true;
                    }
                    catch (ApiException ex)
                    {
                        LogMessage(LogLevel.Debug, $"Connection test failed with message: {ex.ErrorMessage}");
                    }
                }

                return connected;
            }
        }

        #endregion

        #region Search Object

        /// <summary>
        /// Strips leading and trailing asterisks, so '*pdf*' becomes 'pdf'. MakeSearchCondition
        /// uses it only for its eq conditions; the contains conditions keep the term as given.
        /// </summary>
        private static string TrimWildcards(string input_value)
        {
            return input_value.NonNull().Trim('*');
        }

        /// <summary>
        /// Search for 
        /// </summary>
        /// <param name="search_type"></param>
        /// <param name="search_for"></param>
        /// <param name="custom_property"></param>
        /// <returns></returns>
        public WebClientResult<List<DSItemInfo>> SearchForCollectionsOrFiles(SearchTypes search_type, string search_for,
            string custom_property, bool display_files, int max_items)
        {
            // Wraps one term as a single search parameter. Collection is always targeted and
            // Document is added only when display_files is set, so this overload cannot search
            // documents alone.
            var search_params = new SearchParameter()
            {
                SearchType = search_type,
                Term = search_for,
                Property = custom_property
            };

            var search_target = SearchTarget.Collection;
            if (display_files)
            {
                search_target |= SearchTarget.Document;
            }

            return SearchForCollectionsOrFiles(new List<SearchParameter>() {search_params}, search_target, max_items);
        }

        public WebClientResult<List<DSItemInfo>> SearchForCollectionsOrFiles(
            List<SearchParameter> search_params, SearchTarget search_target, int max_items)
        {
            try
            {
                // MakeSearchCondition returns null for a null parameter or an unlisted type, and
                // those nulls are dropped. A list made only of such parameters leaves the AND
                // group holding just the entity-type OR group.
                var search_op = new SearchOperator("and");
                var conditions = search_params
                    .Select(MakeSearchCondition)
                    .Where(x => x != null);

                search_op.Children.AddRange(conditions);

                var type_object_op = new SearchOperator("or");

                // search_target is compared for exact equality, so only these three flag
                // combinations are accepted. Any other value returns the 'No search type set'
                // error before a request is made.
                if (search_target == (SearchTarget.Collection | SearchTarget.Document))
                {
                    // Collections, documents and every custom class, whatever its base, are OR-ed
                    // together, so an item of any of these types can match.
                    type_object_op.Children.Add(new SearchCondition("eq", "entitytype", "Collection"));
                    type_object_op.Children.Add(new SearchCondition("eq", "entitytype", "Document"));
                    foreach (var type_name in GetCustomClassNames())
                    {
                        LogMessage(LogLevel.Debug, "Adding type to search: " + type_name);
                        type_object_op.Children.Add(new SearchCondition("eq", "entitytype", type_name));
                    }
                    search_op.Children.Add(type_object_op);
                }
                else if (search_target == SearchTarget.Collection)
                {
                    // The Collection target puts entitytype=Collection in one OR group with the custom
                    // collection classes, so any of them matches.
                    type_object_op.Children.Add(new SearchCondition("eq", "entitytype", "Collection"));
                    foreach (var type_name in GetCustomClassNames("Collection"))
                    {
                        LogMessage(LogLevel.Debug, "Adding type to search: " + type_name);
                        type_object_op.Children.Add(new SearchCondition("eq", "entitytype", type_name));
                    }
                    search_op.Children.Add(type_object_op);
                }
                else if (search_target == SearchTarget.Document)
                {
                    // The Document target takes every custom class, including ones based on
                    // Collection, because GetCustomClassNames is called without a base filter.
                    type_object_op.Children.Add(new SearchCondition("eq", "entitytype", "Document"));
                    foreach (var type_name in GetCustomClassNames())
                    {
                        LogMessage(LogLevel.Debug, "Adding type to search: " + type_name);
                        type_object_op.Children.Add(new SearchCondition("eq", "entitytype", type_name));
                    }
                    search_op.Children.Add(type_object_op);
                }
                else
                {
                    return WebClientResult<List<DSItemInfo>>.Error("No search type set");
                }

                // Build the search request 
                var searchRequest = new SearchRequest();
                // The selected properties fill each result's title, handle, type and parent.
                // MaxResults caps how many items the server returns, and SourceHandleRef is sent
                // empty.
                searchRequest.SelectProperties.Add("handle");
                searchRequest.SelectProperties.Add("displayname");
                searchRequest.SelectProperties.Add("parents");
                searchRequest.SourceHandleRef = "";
                searchRequest.MaxResults = max_items;
                searchRequest.WhereOperators.Add(search_op);

                using (var webResponse = HttpRequest("POST", "SEARCH", null, searchRequest))
                using (var reader = new StreamReader(webResponse.GetResponseStream()))
                {
                    var multiStatusResponse = DeserializeObject<MultiStatusResponse<Prop>>(reader);
                    var itemList = new List<DSItemInfo>();

                    if (multiStatusResponse != null)
                    {
                        // Each response yields at most one item: the first of its propstats whose
                        // status line ends in '200 OK'. The break stops at that one, and a
                        // response without such a propstat is left out.
                        foreach (var response in multiStatusResponse.Responses)
                        {
                            foreach (var propStat in response.PropStats)
                            {
                                var status = propStat.Status;
                                var prop = propStat.Properties;

                                if (status.NonNull().EndsWith("200 OK"))
                                {
                                    // The handle and type are read from the handle's DSReference
                                    // without a null check. A successful propstat that lacks a
                                    // handle therefore throws, and the whole search returns an
                                    // error result.
                                    var dsInfo = new DSItemInfo()
                                    {
                                        Title = prop.DisplayName,
                                        Type = prop.Handle.DSReference.HandleType,
                                        Handle = prop.Handle.DSReference.Handle,
                                        IsCollection = prop.IsCollection,
                                        IsLocked = prop.IsLocked,
                                        MimeType = prop.ContentType
                                    };

                                    // A parent reference is optional; without it ParentHandle
                                    // keeps its default.
                                    if (prop.Parents != null && prop.Parents.DSReference != null)
                                    {
                                        dsInfo.ParentHandle = prop.Parents.DSReference.Handle;
                                    }

                                    itemList.Add(dsInfo);
                                    break;
                                }
                            }
                        }
                    }

                    return WebClientResult<List<DSItemInfo>>.Ok(itemList);
                }
            }
            catch (Exception ex)
            {
                // The error is both logged and returned as a result here. The typed searches
                // instead log in SearchObjects, rethrow, and let their public wrappers build the
                // result.
                LogException(LogLevel.Error, ex);
                return WebClientResult<List<DSItemInfo>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Maps each search type to an operator and a DocuShare property. Free-text kinds use
        /// contains with the term as given; exact kinds use eq on a cleaned value. Date terms are
        /// stripped of asterisks and reformatted by DateUtil.FormatDateTimeIso8601. A file type
        /// term such as '*pdf*' becomes 'pdf' and is passed to MimeUtil.GetMimeTypeFromExtension. A
        /// null parameter or an unlisted type gives null.
        /// </summary>
        private SearchCondition MakeSearchCondition(SearchParameter search_param)
        {
            if (search_param != null)
            {
                switch (search_param.SearchType)
                {
                    case SearchTypes.Content:
                        return new SearchCondition("contains", "content", search_param.Term);

                    case SearchTypes.CreatedTime:
                        return new SearchCondition("eq", "creationdate", DateUtil.FormatDateTimeIso8601(TrimWildcards(search_param.Term)));

                    case SearchTypes.Custom:
                        // A custom search compares the property named in Property exactly, and the
                        // term keeps any asterisks it has.
                        return new SearchCondition("eq", search_param.Property, search_param.Term);

                    case SearchTypes.FileName:
                        return new SearchCondition("contains", "document", search_param.Term);

                    case SearchTypes.FileType:
                        return new SearchCondition("eq", "getcontenttype", MimeUtil.GetMimeTypeFromExtension(TrimWildcards(search_param.Term)));

                    case SearchTypes.Handle:
                        return new SearchCondition("eq", "handle", TrimWildcards(search_param.Term));

                    case SearchTypes.Keywords:
                        return new SearchCondition("contains", "keywords", search_param.Term);

                    case SearchTypes.ModifiedTime:
                        return new SearchCondition("eq", "getlastmodified", DateUtil.FormatDateTimeIso8601(TrimWildcards(search_param.Term)));

                    case SearchTypes.Owner:
                        return new SearchCondition("contains", "entityowner", search_param.Term);

                    case SearchTypes.Summary:
                        return new SearchCondition("contains", "summary", search_param.Term);

                    case SearchTypes.Title:
                        return new SearchCondition("contains", "displayname", search_param.Term);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the names of non-System properties from the schema of class_name. These are
        /// appended to the requested property list so custom fields come back in searches and
        /// property reads.
        /// </summary>
        private List<string> GetCustomFields(string class_name)
        {
            // First() throws when no schema has this name; the public callers turn that exception
            // into an error result.
            return GetClassSchemas(class_name).First().PropSchemas
                .Where(x => !x.System)
                .Select(x => x.Name)
                .ToList();
        }

        /// <summary>
        /// Searches Collection plus the custom classes based on Collection, and also requests the
        /// non-System fields of the Collection schema.
        /// </summary>
        public WebClientResult<List<Collection>> SearchCollections(List<SearchParameter> search_params,
            int max_items, string root = "")
        {
            try
            {
                var custom_classes = GetCustomClassNames("Collection");
                var custom_fields = GetCustomFields("Collection");
                return WebClientResult<List<Collection>>.Ok(
                    SearchObjects<Collection>("Collection", custom_classes, custom_fields, search_params, max_items, root));
            }
            catch (Exception ex)
            {
                return WebClientResult<List<Collection>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Searches Document plus every custom class whatever its base. Extra fields come from the
        /// File schema, the same one GetDocumentProperties uses.
        /// </summary>
        public WebClientResult<List<Document>> SearchDocuments(List<SearchParameter> search_params,
            int max_items, string root = "")
        {
            try
            {
                var custom_classes = GetCustomClassNames();
                var custom_fields = GetCustomFields("File");
                return WebClientResult<List<Document>>.Ok(
                    SearchObjects<Document>("Document", custom_classes, custom_fields, search_params, max_items, root));
            }
            catch (Exception ex)
            {
                return WebClientResult<List<Document>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Searches User plus the custom classes based on User, with the User schema's non-System
        /// fields added to the request.
        /// </summary>
        public WebClientResult<List<User>> SearchUsers(List<SearchParameter> search_params, int max_items)
        {
            try
            {
                var custom_classes = GetCustomClassNames("User");
                var custom_fields = GetCustomFields("User");
                return WebClientResult<List<User>>.Ok(
                    SearchObjects<User>("User", custom_classes, custom_fields, search_params, max_items));
            }
            catch (Exception ex)
            {
                return WebClientResult<List<User>>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Runs a typed SEARCH. The AND group holds the caller's conditions and an OR group of the
        /// entity type and the custom classes, so any of them matches. The property list is the
        /// model's XML names plus custom fields, with duplicates removed.
        /// </summary>
        private List<TProp> SearchObjects<TProp>(string search_entity_type, List<string> custom_classes, List<string> custom_fields,
            List<SearchParameter> search_params, int max_items, string root = "")
        {
            try
            {
                // The AND group
                var search_op = new SearchOperator("and");

                // Convert the search params into conditions and add them
                var conditions = search_params
                    .Select(MakeSearchCondition)
                    .Where(x => x != null);
                // The caller's conditions are AND-ed together, and the entity-type OR group added
                // next is one more member of that AND.
                search_op.Children.AddRange(conditions);

                // Create the OR operator child, starting with the entitytype check
                var entity_type_search_op = new SearchOperator("or");
                entity_type_search_op.Children.Add(new SearchCondition("eq", "entitytype", search_entity_type));
                foreach (var custom_class in custom_classes)
                {
                    LogMessage(LogLevel.Debug, $"Adding type to search: {custom_class}");
                    entity_type_search_op.Children.Add(new SearchCondition("eq", "entitytype", custom_class));
                }

                // Add this to the main list of where objects
                search_op.Children.Add(entity_type_search_op);

                // Create the XML properties
                var searchRequest = new SearchRequest()
                {
                    SelectProperties = this.GetXMLProperties<TProp>().Concat(custom_fields).Distinct().ToList(),
                    SourceHandleRef = root,
                    MaxResults = max_items
                };

                // Add it
                searchRequest.WhereOperators.Add(search_op);

                // The response is read into TProp models. GetObjectsFromMultistatusResponse takes
                // the first propstat of each response without checking its status, unlike
                // SearchForCollectionsOrFiles, which keeps only 200 OK entries. The selected
                // properties are the model's XML names followed by the custom fields; Distinct
                // keeps the first of any repeated name.
                using (var webResponse = HttpRequest("POST", "SEARCH", null, searchRequest))
                using (var reader = new StreamReader(webResponse.GetResponseStream()))
                {
                    var multiStatusResponse = DeserializeObject<MultiStatusResponse<TProp>>(reader);
                    return GetObjectsFromMultistatusResponse<TProp>(multiStatusResponse);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged here and rethrown, so the public wrapper converts it
                // into an error result.
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region Collection

        /// <summary>
        /// Get a list of child collections/items under a parent collection handle.
        /// </summary>
        /// <param name="collection_handle"></param>
        /// <returns></returns>
        public WebClientResult<List<DSItemInfo>> GetCollectionChildren(string collection_handle)
        {
            try
            {
                // exclude_parent is true, so the entry whose handle equals collection_handle is
                // dropped and only its children remain.
                return WebClientResult<List<DSItemInfo>>.Ok(GetObjectCollection(collection_handle, true));
            }
            catch (Exception ex)
            {
                return WebClientResult<List<DSItemInfo>>.Error(ex.Message);
            }
        }

        public WebClientResult<string> CreateCollection(string parent_handle, string title, string collection_type)
        {
            try
            {
                // The endpoint is MKCOL/<parent>. A collection_type other than Collection
                // (compared case-insensitively) is appended as one more path segment.
                var createCollectionRequest = new CreateCollectionRequest(title);

                // Create handle for url
                var endpointUrl = "MKCOL/" + parent_handle;

                // If our collection type is not a collection
                if (!string.IsNullOrEmpty(collection_type) &&
                    !collection_type.Equals("Collection", StringComparison.InvariantCultureIgnoreCase))
                {
                    endpointUrl += "/" + collection_type;
                }

                using (var webResponse = HttpRequest("POST", endpointUrl, null, createCollectionRequest))
                {
                    // Only 201 Created counts as success, and the new handle is read from the
                    // DocuShare-handle response header. Any other status is thrown as ApiException
                    // and returned as an error result.
                    if (webResponse.StatusCode == HttpStatusCode.Created)
                    {
                        return WebClientResult<string>.Ok(webResponse.Headers["DocuShare-handle"]);
                    }
                    else
                    {
                        throw new ApiException(webResponse.StatusCode, "Failed to create object collection");
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                return WebClientResult<string>.Error(ex.Message);
            }
        }

        #endregion

        #region File/Document

        public WebClientResult<string> CreateFile(string parent_handle, string file_path, string object_type,
            CreateDocumentOptions create_options)
        {
            try
            {
                // The body layout is: an opening boundary line, the property parts from
                // GenerateHeaderTemplate (each ending with the next boundary), the file part's
                // headers, the raw file bytes, and finally the closing boundary with two trailing
                // hyphens.
                var boundary = GenerateBoundary();

                var headerTemplate = GenerateHeaderTemplate(file_path, boundary, parent_handle, create_options);

                var headerBytes = Encoding.UTF8.GetBytes(headerTemplate);
                var boundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\n");

                // The upload goes to APPLYUPLOAD/<parent>. An object_type other than File
                // (compared case-insensitively) is appended as a class segment.
                var endpointUrl = "APPLYUPLOAD/" + parent_handle;

                // If our object is not a container, that is, not a File object
                if (!string.IsNullOrEmpty(object_type) &&
                    !string.Equals(object_type, "File", StringComparison.CurrentCultureIgnoreCase))
                {
                    endpointUrl += "/" + object_type;
                }

                // The whole body, file included, is built in memory first, because HttpRequest
                // needs its Length for ContentLength and for the timeout.
                using (var outputStream = new MemoryStream())
                {
                    outputStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    outputStream.Write(headerBytes, 0, headerBytes.Length);

                    using (var inputStream = new FileStream(file_path, FileMode.Open, FileAccess.Read))
                    {
                        inputStream.CopyTo(outputStream);
                        // The closing delimiter ends with '--', which marks the last part of the
                        // multipart body.
                        boundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                        outputStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    }

                    var contentType = "multipart/form-data; boundary=" + boundary;

                    using (var webResponse = HttpRequest("POST", endpointUrl, null, outputStream, contentType))
                    using (var reader = new StreamReader(webResponse.GetResponseStream()))
                    {
                        // 201 Created is the success status for a new document, whereas UploadFile
                        // expects 200 OK for a new version.
                        if (webResponse.StatusCode == HttpStatusCode.Created)
                        {
                            var documentResponse = DeserializeObject<DocumentResponse>(reader);
                            var create_file_handle = documentResponse.Handle.DSReference.Handle;
                            // The comment is not sent as a multipart part. A separate PROPPATCH
                            // sets it on the new handle after creation, and if that fails the
                            // whole call returns an error even though the document already exists.
                            // create_options must not be null, since its Comment is read here.
                            if (!string.IsNullOrEmpty(create_options.Comment))
                            {
                                UpdateVersionComments(create_file_handle, create_options.Comment);
                            }

                            return WebClientResult<string>.Ok(create_file_handle);
                        }
                        throw new ApiException(webResponse.StatusCode, "Error creating document on server");
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                return WebClientResult<string>.Error(ex.Message);
            }
        }

        public WebClientResult<string> DownloadFile(string file_handle, string folder_path)
        {
            try
            {
                return WebClientResult<string>.Ok(DownloadFileInternal(file_handle, folder_path));
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                return WebClientResult<string>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Fetches the object's info first to get its title, then GETs the content. It saves the
        /// content inside folder_path under that title, with the extension looked up for the
        /// response's Content-Type, and returns that file name rather than the full path.
        /// </summary>
        private string DownloadFileInternal(string file_handle, string folder_path)
        {
            try
            {
                var item = GetObjectInfoInternal(file_handle);

                using (var webResponse = HttpRequest("GET", "GET/" + file_handle, null, null, "text/xml"))
                {
                    if (webResponse.StatusCode == HttpStatusCode.OK)
                    {
                        using (new IStreamReader(webResponse.GetResponseStream()))
                        {
                            // Identify the correct file extension
                            var file_extension = ExtensionFromMimeType(webResponse.Headers["Content-Type"]);
                            // Path.ChangeExtension swaps whatever extension the title has for the
                            // looked-up one.
                            var item_title = Path.ChangeExtension(item.Title, file_extension);

                            // GetPathInsideFolder throws when the title would resolve outside
                            // folder_path, so a title containing '..' or a rooted path is never
                            // written.
                            using (var outputFileStream = File.Create(GetPathInsideFolder(folder_path, item_title)))
                            {
                                webResponse.GetResponseStream().CopyTo(outputFileStream);
                            }

                            return item_title;
                        }
                    }

                    // Any status other than 200 OK ends here as an ApiException.
                    throw new ApiException(webResponse.StatusCode, "Error retrieving document from server");
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Resolves both paths to absolute form and requires the file path to start with the folder
        /// plus a separator, compared ordinally and ignoring case. With folder 'dl', the title
        /// '..\x.pdf' resolves beside dl instead of inside it, so an IOException is thrown. An
        /// empty folder means the current directory.
        /// </summary>
        private static string GetPathInsideFolder(string folder_path, string file_name)
        {
            var base_path = Path.GetFullPath(string.IsNullOrEmpty(folder_path) ? "." : folder_path);
            var full_path = Path.GetFullPath(Path.Combine(base_path, file_name));
            // The separator is added so that a sibling folder sharing the prefix, such as 'dl2'
            // next to 'dl', does not pass the check.
            var base_prefix = base_path.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? base_path
                : base_path + Path.DirectorySeparatorChar;

            if (!full_path.StartsWith(base_prefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Document title '" + file_name + "' does not resolve to a file inside the download folder");
            }

            return full_path;
        }

        /// <summary>
        /// Prepend the file to the start of the existing CURRENT file version
        /// </summary>
        /// <param name="tools"></param>
        /// <param name="file_handle"></param>
        /// <param name="file_path"></param>
        /// <param name="create_options"></param>
        /// <returns></returns>
        public WebClientResult<string> PrependFile(IDocumentToolsBase tools, string file_handle, string file_path,
            CreateDocumentOptions create_options)
        {
            return AmendFile(tools, AmendAction.Prepend, file_handle, file_path, create_options);
        }

        /// <summary>
        /// Replace CURRENT file version with new file
        /// Note: this option adds the new document as a new version to the existing
        /// CURRENT document rather than actually replacing the document
        /// </summary>
        /// <param name="tools"></param>
        /// <param name="file_handle"></param>
        /// <param name="file_path"></param>
        /// <param name="create_options"></param>
        /// <returns></returns>
        public WebClientResult<string> ReplaceFile(IDocumentToolsBase tools, string file_handle, string file_path,
            CreateDocumentOptions create_options)
        {
            return AmendFile(tools, AmendAction.Replace, file_handle, file_path, create_options);
        }

        /// <summary>
        /// Append the file to the end of the existing CURRENT document version
        /// </summary>
        /// <param name="tools"></param>
        /// <param name="file_handle"></param>
        /// <param name="file_path"></param>
        /// <param name="create_options"></param>
        /// <returns></returns>
        public WebClientResult<string> AppendFile(IDocumentToolsBase tools, string file_handle, string file_path,
            CreateDocumentOptions create_options)
        {
            return AmendFile(tools, AmendAction.Append, file_handle, file_path, create_options);
        }

        /// <summary>
        /// Public entry point for the three amend actions. Failures in the download, merge, upload
        /// or property updates come back as an error result.
        /// </summary>
        public WebClientResult<string> AmendFile(IDocumentToolsBase tools, AmendAction amend_type, string file_handle,
            string file_path, CreateDocumentOptions create_options)
        {
            try
            {
                return WebClientResult<string>.Ok(AmendFileInternal(tools, amend_type, file_handle, file_path,
                    create_options));
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                return WebClientResult<string>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Downloads the current content into the temp folder, changes that copy, and uploads it as
        /// a new version of the same handle, returning the new version's handle. The upload reads
        /// existing_doc_path, so the merge or the replacement must leave its result in that file.
        /// </summary>
        private string AmendFileInternal(IDocumentToolsBase tools, AmendAction amend_type, string file_handle,
            string file_path, CreateDocumentOptions create_options)
        {
            var download_path = Path.GetTempPath();
            var download_filename = DownloadFileInternal(file_handle, download_path);
            var existing_doc_path = Path.Combine(download_path, download_filename);

            try
            {
                // Do a merge of the downloaded existing document with the new downloaded document
                if (amend_type == AmendAction.Append)
                {
                    // MergeDocuments receives the new file first and the downloaded copy second,
                    // with End for append and Beginning for prepend. A false return becomes an
                    // AmendException. An action other than the three listed uploads the downloaded
                    // copy unchanged.
                    if (!tools.MergeDocuments(file_path, existing_doc_path, MergeActions.End))
                    {
                        throw new AmendException(AmendAction.Append, "Failed to append pages to file - " + download_filename);
                    }
                }
                else if (amend_type == AmendAction.Prepend)
                {
                    if (!tools.MergeDocuments(file_path, existing_doc_path, MergeActions.Beginning))
                    {
                        throw new AmendException(AmendAction.Prepend, "Failed to prepend pages to file - " + download_filename);
                    }
                }
                else if (amend_type == AmendAction.Replace)
                {
                    // For replace, just move the new file over the top of our downloaded file.
                    try
                    {
                        // File.Move removes the caller's file from file_path. After a replace the
                        // input file is gone from its original place, and the finally block then
                        // deletes it from the temp folder.
                        MoveFileOver(file_path, existing_doc_path);
                    }
                    catch (Exception ex)
                    {
                        throw new AmendException(ex, AmendAction.Replace, "Failed to replace pages for file - " + download_filename + ".");
                    }
                }

                // A blank comment is given a default text, which create_options then carries into
                // UploadFile, so the new version always has a comment.
                if (string.IsNullOrWhiteSpace(create_options.Comment))
                {
                    create_options.Comment = "New version created using PriraTor";
                }

                // Info is fetched again to get the object type, which selects the class segment of
                // the upload endpoint in UploadFile.
                var item = GetObjectInfoInternal(file_handle);

                return UploadFile(file_handle, existing_doc_path, item.Type, create_options);
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Whether it works or not, remove the temp file.
                if (!string.IsNullOrEmpty(existing_doc_path) && File.Exists(existing_doc_path))
                {
                    // The temp copy is removed whether the amend succeeded or failed.
                    LogMessage(LogLevel.Debug, "Deleting download file at " + existing_doc_path);
                    File.Delete(existing_doc_path);
                }
            }
        }

        /// <summary>
        /// Finishes with the destination removed and the source moved to its path. If the source is
        /// missing, File.Move throws; the error is logged and rethrown.
        /// </summary>
        private void MoveFileOver(string source_path, string destination_path)
        {
            try
            {
                // If the file doesn't exist, just create an empty file to write
                // over in the event something goes wrong.
                if (!File.Exists(destination_path))
                {
                    File.Create(destination_path).Dispose();
                }

                // Delete the base file and overwrite with our replacement
                if (File.Exists(destination_path))
                {
                    File.Delete(destination_path);
                }

                File.Move(source_path, destination_path);
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns milliseconds for a POST of content_length bytes: whole mebibytes (fraction
        /// dropped) times 25000, never below 60000. For example, 5242880 bytes is 5, and 5 x 25000
        /// gives 125000 ms. 1.5 MB truncates to 1, and its 25000 is raised to 60000. Any body under
        /// 3 MB therefore gets 60000, and zero returns it directly.
        /// </summary>
        private int CalculateRequestTimeout(long content_length)
        {
            if (content_length == 0)
            {
                return MINIMUM_REQUEST_TIMEOUT;
            }

            // Get the size in Mb of the content (should be ~1048576b per Mb)
            var content_length_mb = (int)(content_length / 1048576.0);
            var d = Math.Max((double)(content_length_mb * TIMEOUT_PER_MEGABYTE), MINIMUM_REQUEST_TIMEOUT);
            // Rounding to whole seconds leaves these values unchanged, because every product and
            // the minimum are already multiples of 1000.
            var du = (int)Math.Round(d / 1000, 0);
            return du * 1000;
        }

       
        /// <summary>
        /// This does the upload function direct and returns the new version handle after the upload
        /// </summary>
        /// <param name="file_handle"></param>
        /// <param name="file_path"></param>
        /// <param name="object_type"></param>
        /// <param name="update_options"></param>
        /// <returns></returns>
        private string UploadFile(string file_handle, string file_path, string object_type, CreateDocumentOptions update_options)
        {
            string new_version = null;
            try
            {
                var boundary = GenerateBoundary();

                // No create options are passed, so the multipart body carries only the parent part
                // (the document's own handle) and the file. Titles, custom values and the comment
                // are applied afterwards by PROPPATCH.
                var headerTemplate = this.GenerateHeaderTemplate(file_path, boundary, file_handle);

                var headerBytes = Encoding.UTF8.GetBytes(headerTemplate);
                var boundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\n");

                var endpointUrl = "APPLYUPLOAD/" + file_handle;

                // If our object is not a container, that is, not a File object
                if (!string.IsNullOrEmpty(object_type)
                    && !string.Equals(object_type, "File", StringComparison.CurrentCultureIgnoreCase))
                {
                    endpointUrl += "/" + object_type;
                }

                using (var outputStream = new MemoryStream())
                {
                    outputStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    outputStream.Write(headerBytes, 0, headerBytes.Length);

                    using (var inputStream = new FileStream(file_path, FileMode.Open, FileAccess.Read))
                    {
                        inputStream.CopyTo(outputStream);

                        boundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                        outputStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    }

                    var contentType = "multipart/form-data; boundary=" + boundary;

                    using (var webResponse = HttpRequest("POST", endpointUrl, null, outputStream, contentType))
                    {
                        // A new version answers 200 OK with a PreferredVersion body, and that
                        // version's handle is what this method returns.
                        if (webResponse.StatusCode == HttpStatusCode.OK)
                        {
                            using (var reader = new StreamReader(webResponse.GetResponseStream()))
                            {
                                // Get the new version from the upload (this new version does not have the new properties set)
                                var updateResult = DeserializeObject<PreferredVersion>(reader);
                                if (updateResult != null)
                                {
                                    // Properties are patched on the document handle and the
                                    // comment on the new version handle. If either PROPPATCH
                                    // fails, the method throws after the version already exists on
                                    // the server.
                                    new_version = updateResult.Handle.DSReference.Handle;

                                    // Now update the properties on the existint extsing file handle
                                    UpdateProperties(file_handle, update_options);

                                    if (!string.IsNullOrEmpty(update_options.Comment))
                                    {
                                        UpdateVersionComments(new_version, update_options.Comment);
                                    }

                                    return new_version;
                                }

                                // A body that deserializes to null gives this generic exception
                                // instead of an ApiException.
                                throw new Exception("Failed to retrieve request results from server.");
                            }
                        }

                        throw new ApiException(webResponse.StatusCode, "Failed to upload document to server");
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the properties from the setter supplied in url setter
        /// </summary>
        /// <param name="file_handle"></param>
        /// <param name="update_options"></param>
        private void UpdateProperties(string file_handle, CreateDocumentOptions update_options)
        {
            try
            {
                LogMessage(LogLevel.Debug, "Updating file properties");

                // Only non-empty standard fields are set on the request, so empty options are left
                // out of the PROPPATCH entirely.
                var propertyRequest = new UpdatePropertyRequest();

                if (!string.IsNullOrEmpty(update_options.Title))
                {
                    LogMessage(LogLevel.Debug, "Settings property 'Title' = '" + update_options.Title + "'");
                    propertyRequest.Title = update_options.Title;
                }

                if (!string.IsNullOrEmpty(update_options.Author))
                {
                    LogMessage(LogLevel.Debug, "Settings property 'Author' = '" + update_options.Author + "'");
                    propertyRequest.Author = update_options.Author;
                }

                if (!string.IsNullOrEmpty(update_options.Description))
                {
                    LogMessage(LogLevel.Debug, "Settings property 'Description' = '" + update_options.Description + "'");
                    propertyRequest.Description = update_options.Description;
                }

                if (!string.IsNullOrEmpty(update_options.Keywords))
                {
                    LogMessage(LogLevel.Debug, "Settings property 'Keywords' = '" + update_options.Keywords + "'");
                    propertyRequest.Keywords = update_options.Keywords;
                }

                if (!string.IsNullOrEmpty(update_options.Summary))
                {
                    LogMessage(LogLevel.Debug, "Settings property 'Summary' = '" + update_options.Summary + "'");
                    propertyRequest.Summary = update_options.Summary;
                }

                // Extra step to set *CUSTOM* properties - assuming we need
                if (update_options.CustomProperties != null)
                {
                    // Each CustomPropertyValue is changed in place: its PropertyValue is
                    // overwritten with the formatted text. Afterwards the caller's object holds,
                    // for example, '3' instead of '3. Red'.
                    foreach (var customProp in update_options.CustomProperties)
                    {
                        // The value is formatted for its type, as CreateCustomPropertyHeaders does
                        // on the multipart path.
                        customProp.PropertyValue = FormatCustomPropertyValue(customProp);

                        LogMessage(LogLevel.Debug, $"Settings property '{customProp.PropertyName}' = '{customProp.PropertyValue}'");

                        propertyRequest.CustomProperties.Add(customProp);
                    }
                }

                using (var webResponse = HttpRequest("POST", "PROPPATCH/" + file_handle, null, propertyRequest))
                {
                    // This checks for 207 as a string too. PROPPATCH reports success as
                    // Multi-Status.
                    if (((int)webResponse.StatusCode).ToString() != Constants.HTTP_RESONSE_MULTI_STATUS)
                    {
                        throw new ApiException(webResponse.StatusCode, "Failed to update properties");
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a PROPPATCH to a version handle. With empty comments the request still goes out,
        /// just without Comment set. Any status other than 207 throws ApiException.
        /// </summary>
        private void UpdateVersionComments(string version_handle, string comments)
        {
            try
            {
                LogMessage(LogLevel.Debug, "Updating version comments");

                var propertyRequest = new UpdatePropertyRequest();

                if (!string.IsNullOrEmpty(comments))
                {
                    LogMessage(LogLevel.Debug, "Settings property 'Comment' = '" + comments + "'");
                    propertyRequest.Comment = comments;
                }

                using (var webResponse = HttpRequest("POST", "PROPPATCH/" + version_handle, null, propertyRequest))
                {
                    if (((int)webResponse.StatusCode).ToString() != Constants.HTTP_RESONSE_MULTI_STATUS)
                    {
                        throw new ApiException(webResponse.StatusCode, "Failed to update version comments");
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region Schema & Properties

        /// <summary>
        /// Fetches every class schema from the Server object with one PROPFIND. When class_name is
        /// given it filters by exact, case-sensitive name, giving an empty list on no match. A
        /// multistatus body without a response or propstat gives null.
        /// </summary>
        private List<ClassSchema> GetClassSchemas(string class_name = "")
        {
            var findRequest = new SchemaRequest();

            // Adding a depth parameter constrains the results to just the Server site, which is what we want here
            var headers = new Dictionary<string, string>()
            {
                {"Depth", "1"}
            };

            try
            {
                using (var webResponse = HttpRequest("POST", "PROPFIND/Server", headers, findRequest))
                {
                    // The status is compared as its number's digits, "207" (Multi-Status).
                    if (((int)webResponse.StatusCode).ToString() == Constants.HTTP_RESONSE_MULTI_STATUS)
                    {
                        using (var reader = new StreamReader(webResponse.GetResponseStream()))
                        {
                            var multiStatusResponse = DeserializeObject<MultiStatusResponse<Prop>>(reader);

                            return GetClassSchemasFromMultistatusResponse(multiStatusResponse, class_name);
                        }
                    }

                    throw new ApiException(webResponse.StatusCode, "Failed to get class schemas");
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        public WebClientResult<DSItemInfo> GetObjectInfo(string handle)
        {
            try
            {
                return WebClientResult<DSItemInfo>.Ok(GetObjectInfoInternal(handle));
            }
            catch (Exception ex)
            {
                return WebClientResult<DSItemInfo>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Lists the handle at Depth 1 and picks the entry whose handle equals the one asked for;
        /// for 'Server' it takes the first entry in title order. An empty listing throws 'Object
        /// not found', but a non-empty listing without a match returns null.
        /// </summary>
        private DSItemInfo GetObjectInfoInternal(string handle)
        {
            var dsItems = GetObjectCollection(handle, false);
            if (dsItems != null && dsItems.Any())
            {
                return dsItems
                    .Where(c => c.Handle == handle || handle == "Server")
                    .FirstOrDefault();
            }

            throw new Exception("Object not found");
        }

        /// <summary>
        /// Collection properties are read with the Collection schema's non-System fields added to
        /// the requested names.
        /// </summary>
        public WebClientResult<Collection> GetCollectionProperties(string handle)
        {
            try
            {
                var custom_fields = GetCustomFields("Collection");
                return WebClientResult<Collection>.Ok(GetObjectProperties<Collection>(handle, custom_fields));
            }
            catch (Exception ex)
            {
                return WebClientResult<Collection>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Documents use the File schema's custom fields, matching SearchDocuments.
        /// </summary>
        public WebClientResult<Document> GetDocumentProperties(string handle)
        {
            try
            {
                var custom_fields = GetCustomFields("File");
                return WebClientResult<Document>.Ok(GetObjectProperties<Document>(handle, custom_fields));
            }
            catch (Exception ex)
            {
                return WebClientResult<Document>.Error(ex.Message);
            }
        }

        /// <summary>
        /// User properties are read with the non-System fields of the User schema added.
        /// </summary>
        public WebClientResult<User> GetUserProperties(string handle)
        {
            try
            {
                var custom_fields = GetCustomFields("User");
                return WebClientResult<User>.Ok(GetObjectProperties<User>(handle, custom_fields));
            }
            catch (Exception ex)
            {
                return WebClientResult<User>.Error(ex.Message);
            }
        }

        /// <summary>
        /// Get a list of all possible xml response properties from the supplied type
        /// </summary>
        /// <typeparam name="TProp"></typeparam>
        /// <returns></returns>
        private List<string> GetXMLProperties<TProp>()
        {
            var prop_list = new List<string>();

            // Loop through all properties in this object, matching the XmlArray and XmlElement attribs
            foreach (var prop in typeof(TProp).GetProperties())
            {
                // Only XmlArray and XmlElement attributes on public properties count. A property
                // with several such attributes adds each name, and GetObjectProperties and
                // SearchObjects remove duplicates with Distinct.
                foreach (var attrib in prop.GetCustomAttributes(false))
                {
                    if (attrib != null)
                    {
                        if (attrib is XmlArrayAttribute arrayAttrib)
                        {
                            prop_list.Add(arrayAttrib.ElementName);
                        }
                        else if (attrib is XmlElementAttribute elementAttrib)
                        {
                            prop_list.Add(elementAttrib.ElementName);
                        }
                    }
                }
            }

            return prop_list;
        }

        /// <summary>
        /// Reads one object's properties into TProp. Depth 0 limits the listing to the object
        /// itself, and the first response's first propstat becomes the result, or default(TProp)
        /// when there is no response.
        /// </summary>
        private TProp GetObjectProperties<TProp>(string handle, List<string> custom_fields)
        {
            try
            {
                LogMessage(LogLevel.Debug, "Get object collection from handle: " + handle);

                var findRequest = new FindPropertyRequest()
                {
                    // Add the request properties along with any custom fields
                    Properties = this.GetXMLProperties<TProp>().Concat(custom_fields).Distinct().ToList()
                };

                // 'Server' uses the bare PROPFIND endpoint; any other handle is appended after a
                // slash.
                var endpointUrl = handle == "Server" ? "PROPFIND" : "PROPFIND/" + handle;
                var headers = new Dictionary<string, string>()
                {
                    {"Depth", "0"}
                };

                using (var webResponse = HttpRequest("POST", endpointUrl, headers, findRequest))
                {
                    if (((int)webResponse.StatusCode).ToString() == Constants.HTTP_RESONSE_MULTI_STATUS)
                    {
                        using (var reader = new StreamReader(webResponse.GetResponseStream()))
                        {
                            var multiStatusResponse = DeserializeObject<MultiStatusResponse<TProp>>(reader);
                            return GetObjectFromMultistatusResponse<TProp>(multiStatusResponse);
                        }
                    }

                    throw new ApiException(webResponse.StatusCode, "Failed to get object properties");
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        private TProp GetObjectFromMultistatusResponse<TProp>(MultiStatusResponse<TProp> multi_response)
        {
            return GetObjectsFromMultistatusResponse<TProp>(multi_response)
                .FirstOrDefault();
        }

        private List<TProp> GetObjectsFromMultistatusResponse<TProp>(MultiStatusResponse<TProp> multi_response)
        {
            // Takes the first propstat of every response whatever its status, keeping the server's
            // response order.
            return multi_response.Responses.Select(x =>
                x.PropStats
                    .FirstOrDefault()
                    .Properties
            ).ToList();
        }

        /// <summary>
        /// Connect to a specified handle and get all of its children
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="exclude_parent"></param>
        /// <returns></returns>
        private List<DSItemInfo> GetObjectCollection(string handle, bool exclude_parent)
        {
            try
            {
                LogMessage(LogLevel.Debug, "Get object collection from handle: " + handle);

                // The requested names come from Prop's XML attributes; they back the handle,
                // title, flags, content type and parents that GetItemInfoFromMultistatusResponse
                // reads.
                var findRequest = new FindPropertyRequest()
                {
                    Properties = this.GetXMLProperties<Prop>()
                };

                var endpointUrl = handle == "Server" ? "PROPFIND" : "PROPFIND/" + handle;
                // Depth 1 lists the object together with its direct children; callers choose,
                // through exclude_parent, whether the object itself stays in the result.
                var headers = new Dictionary<string, string>()
                {
                    {"Depth", "1"}
                };

                using (var webResponse = HttpRequest("POST", endpointUrl, headers, findRequest))
                {
                    if (((int)webResponse.StatusCode).ToString() == Constants.HTTP_RESONSE_MULTI_STATUS)
                    {
                        using (var reader = new StreamReader(webResponse.GetResponseStream()))
                        {
                            var multiStatusResponse = DeserializeObject<MultiStatusResponse<Prop>>(reader);
                            return GetItemInfoFromMultistatusResponse(multiStatusResponse, handle, exclude_parent);
                        }
                    }

                    throw new ApiException(webResponse.StatusCode, "Failed to get object collection");
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Flattens the element names found in the first propstat of each response; a null response
        /// gives null.
        /// </summary>
        private List<string> GetPropertyNamesFromMultistatusResponse(MultiStatusResponse<PropDynamic> multi_response)
        {
            if (multi_response == null)
            {
                return null;
            }

            return multi_response.Responses
                .SelectMany(x => x.PropStats.FirstOrDefault()?.Properties?.AllElements.Select(y => y.Name))
                .ToList();
        }

        /// <summary>
        /// Reads schemas only from the first response's first propstat. Filtering by class_name is
        /// exact and case-sensitive; an empty class_name keeps every schema.
        /// </summary>
        private List<ClassSchema> GetClassSchemasFromMultistatusResponse(MultiStatusResponse<Prop> multi_response, string class_name = "")
        {
            List<ClassSchema> schemas = null;

            if (multi_response != null)
            {
                var findResponse = multi_response.Responses.FirstOrDefault();
                if (findResponse != null)
                {
                    var propStat = findResponse.PropStats.FirstOrDefault();
                    if (propStat != null)
                    {
                        if (!string.IsNullOrEmpty(class_name))
                        {
                            // If we are filtering the custom classes
                            schemas = propStat.Properties.Schemata.ClassSchemas.Where(c => c.Name == class_name).ToList();
                        }
                        else
                        {
                            schemas = propStat.Properties.Schemata.ClassSchemas.ToList();
                        }
                    }
                }
            }

            return schemas;
        }

        /// <summary>
        /// Builds one DSItemInfo from the first propstat of each response, skipping responses with
        /// no propstat or no properties. Handle, number and type stay unset when the handle
        /// reference is missing.
        /// </summary>
        private List<DSItemInfo> GetItemInfoFromMultistatusResponse(MultiStatusResponse<Prop> multi_response,
            string parent_handle, bool exclude_parent)
        {
            List<DSItemInfo> item_list = null;

            if (multi_response != null)
            {
                item_list = new List<DSItemInfo>();

                for (var response_loop = 0; response_loop < multi_response.Responses.Count; response_loop++)
                {
                    var propStat = multi_response.Responses[response_loop].PropStats.FirstOrDefault();
                    if (propStat != null)
                    {
                        var data = propStat.Properties;
                        if (data != null)
                        {
                            var itemInfo = new DSItemInfo();

                            if (data.Handle != null && data.Handle.DSReference != null)
                            {
                                itemInfo.Handle = data.Handle.DSReference.Handle;
                                itemInfo.HandleNum = data.Handle.DSReference.HandleNumber;
                                itemInfo.Type = data.Handle.DSReference.HandleType;
                            }

                            itemInfo.Title = data.DisplayName;
                            itemInfo.IsCollection = data.IsCollection;
                            itemInfo.IsLocked = data.IsLocked;
                            itemInfo.MimeType = data.ContentType;

                            if (data.Parents != null && data.Parents.DSReference != null)
                            {
                                itemInfo.ParentHandle = data.Parents.DSReference.Handle;
                            }

                            // With exclude_parent, the entry whose handle equals parent_handle is
                            // left out; without it, every entry is kept.
                            if (!exclude_parent || (exclude_parent && itemInfo.Handle != parent_handle))
                            {
                                item_list.Add(itemInfo);
                            }
                        }
                    }
                }
            }

            // Results are ordered by title with the default string comparer, which also decides
            // the entry GetObjectInfoInternal picks for 'Server'.
            return item_list.OrderBy(i => i.Title).ToList();
        }

        #region HTTP Request

        /// <summary>
        /// Produces the text parts of a multipart body. It starts with parent, followed by each
        /// non-empty standard property and then the custom properties. Every part ends with a
        /// boundary line that opens the next part, so the string ends ready for the file part. That
        /// part's headers close with a blank line, after which callers write the file bytes.
        /// </summary>
        private string GenerateHeaderTemplate(string file_path, string boundary,
            string parent_handle, CreateDocumentOptions create_options = null)
        {
            // Set the default header options
            LogMessage(LogLevel.Debug, "Setting property 'Parent' = '" + parent_handle + "'");
            var headerTemplate = CreatePropertyHeader("parent", parent_handle, boundary);

            // Add additional set properties for the file
            if (create_options != null)
            {
                if (!string.IsNullOrEmpty(create_options.Title))
                {
                    LogMessage(LogLevel.Debug, "Setting property 'Title' = '" + create_options.Title + "'");
                    headerTemplate += CreatePropertyHeader("title", create_options.Title, boundary);
                }

                if (!string.IsNullOrEmpty(create_options.Author))
                {
                    LogMessage(LogLevel.Debug, "Setting property 'Author' = '" + create_options.Author + "'");
                    headerTemplate += CreatePropertyHeader("author", create_options.Author, boundary);
                }

                if (!string.IsNullOrEmpty(create_options.Description))
                {
                    LogMessage(LogLevel.Debug, "Setting property 'Description' = '" + create_options.Description + "'");
                    headerTemplate += CreatePropertyHeader("description", create_options.Description, boundary);
                }

                if (!string.IsNullOrEmpty(create_options.Keywords))
                {
                    LogMessage(LogLevel.Debug, "Setting property 'Keywords' = '" + create_options.Keywords + "'");
                    headerTemplate += CreatePropertyHeader("keywords", create_options.Keywords, boundary);
                }

                if (!string.IsNullOrEmpty(create_options.Summary))
                {
                    LogMessage(LogLevel.Debug, "Setting property 'Summary' = '" + create_options.Summary + "'");
                    headerTemplate += CreatePropertyHeader("summary", create_options.Summary, boundary);
                }

                // Extra step to set *CUSTOM* properties
                if (ArrayUtil.Length(create_options.CustomProperties) > 0)
                {
                    headerTemplate += CreateCustomPropertyHeaders(create_options.CustomProperties, boundary);
                }
            }

            // Add the content disposition header block
            headerTemplate += "Content-Disposition: form-data; name=\"file1\"; filename=\"";
            // Only the file's own name, without its folder, goes into filename; the part is always
            // labelled application/octet-stream.
            headerTemplate += Path.GetFileName(file_path) + "\"\r\nContent-Type: application/octet-stream\r\n";
            headerTemplate += "Content-Transfer-Encoding: binary\r\n\r\n";

            return headerTemplate;
        }

        /// <summary>
        /// Formats each custom value by its type and emits it as a form part named after the
        /// property, in the given order.
        /// </summary>
        private string CreateCustomPropertyHeaders(IEnumerable<CustomPropertyValue> custom_properties, string boundary)
        {
            var prop_headers = new List<string>();
            foreach (var customProp in custom_properties)
            {
                var formatted_value = FormatCustomPropertyValue(customProp);

                LogMessage(LogLevel.Debug, $"Setting custom property '{customProp.PropertyName}' = '{formatted_value}'");
                prop_headers.Add(CreatePropertyHeader(customProp.PropertyName, formatted_value, boundary));
            }

            return string.Concat(prop_headers);
        }

        /// <summary>
        /// Null or empty values are returned unchanged. Date values are rewritten by
        /// DateUtil.FormatDateTimeIso8601, Menu values are reduced to their leading item number,
        /// and every other type passes through as is.
        /// </summary>
        private string FormatCustomPropertyValue(CustomPropertyValue custom_property)
        {
            var property_value = custom_property.PropertyValue;

            if (!string.IsNullOrEmpty(property_value))
            {
                switch (custom_property.PropertyType)
                {
                    // Parse property as date time
                    case PropertyTypes.Date:

                        LogMessage(LogLevel.Info, $"Converting date '{property_value}' to ISO-8601 format");
                        property_value = DateUtil.FormatDateTimeIso8601(property_value);
                        break;

                    case PropertyTypes.Menu:
                        {
                            LogMessage(LogLevel.Info, $"Extracting item number from menu item string '{property_value}'");
                            property_value = FormatMenuPropertyValue(property_value);
                        }
                        break;
                }
            }

            return property_value;
        }

        /// <summary>
        /// Keeps only the leading digits: '3. Red' gives '3' and '12' gives '12'. A value that does
        /// not start with a digit, such as 'Red', throws.
        /// </summary>
        private static string FormatMenuPropertyValue(string property_value)
        {
            var match = Regex.Match(property_value, @"^\d+");
            if (!match.Success)
            {
                throw new Exception(string.Format("Menu property value '{0}' is invalid, it must be prefixed with the item number", property_value));
            }
            return match.Value;
        }

        /// <summary>
        /// Builds one part: the Content-Disposition line, a blank line, the value, then
        /// '--boundary' with CRLF, which opens the following part.
        /// </summary>
        private string CreatePropertyHeader(string name, string value, string boundary)
        {
            return "Content-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + value + "\r\n" + "--" + boundary + "\r\n";
        }

        /// <summary>
        /// Takes 16 hex digits from the start of a new GUID's text with the hyphens removed, giving
        /// each body its own boundary.
        /// </summary>
        private string GenerateBoundary()
        {
            return Guid.NewGuid().ToString().Replace("-", string.Empty).Substring(0, 16);
        }

        /// <summary>
        /// Looks up the file extension for a MIME type in the Windows registry under
        /// HKEY_CLASSES_ROOT. An unknown or missing type, or a system without that registry, gives an
        /// empty string.
        /// </summary>
        private string ExtensionFromMimeType(string mime_type)
        {
            // The whole Content-Type value is used as the key name. A value with parameters after
            // a semicolon therefore finds no key and yields an empty extension.
            var result_key = Environment.OSVersion.Platform == PlatformID.Win32NT ? Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + mime_type, false) : null;
            var extension = result_key?.GetValue("Extension", null);
            if (extension == null)
            {
                return string.Empty;
            }

            return extension.ToString();
        }

        /// <summary>
        /// Serializes request_body to XML and sends it as text/xml. Disposing the serialized stream
        /// on return is possible because the inner HttpRequest has already copied it into the
        /// request.
        /// </summary>
        private HttpWebResponse HttpRequest<TRequest>(string method, string endpoint_url, Dictionary<string, string> headers,
            TRequest request_body, bool include_auth_token = true)
        {
            using (var stream = SerializeObject(request_body))
            {
                return HttpRequest(method, endpoint_url, headers, stream, "text/xml", include_auth_token);
            }
        }

        private HttpWebResponse HttpRequest(string method, string endpoint_url, Dictionary<string, string> headers,
            Stream content_stream = null, string content_type = "text/xml", bool include_auth_token = true)
        {
            // Each call builds a new HttpWebRequest. endpoint_url is resolved against _baseApiUrl,
            // so it must be a relative path such as SEARCH or PROPFIND/<handle>.
            var request = (HttpWebRequest)WebRequest.Create(new Uri(_baseApiUrl, endpoint_url));
            request.Method = method;
            request.ContentType = content_type;
            request.Accept = "*/*, text/xml";
            request.UserAgent = "DsAxess/4.0";
            request.Headers.Set("Accept-Language", "en");
            request.Headers.Set("DocuShare-Version", "5.0");

            if (include_auth_token)
            {
                // The token goes out exactly as it was received in Set-Cookie, as one Cookie
                // header.
                request.Headers.Set("Cookie", _authToken);
            }

            if (headers != null)
            {
                foreach (var header_key in headers.Keys)
                {
                    // Caller headers such as Depth are set last and override any default of the
                    // same name.
                    request.Headers.Set(header_key, headers[header_key]);
                }
            }

            if (!string.IsNullOrEmpty(_connectionparams.ProxyAddress))
            {
                request.Proxy = new WebProxy(_connectionparams.ProxyAddress);
            }

            // Only POST bodies are written; a GET, or a POST without a body, keeps the default
            // timeout. The timeout grows with body size through CalculateRequestTimeout.
            if (method == "POST" && content_stream != null)
            {
                var request_timeout = CalculateRequestTimeout(content_stream.Length);
                if (request_timeout > MINIMUM_REQUEST_TIMEOUT)
                {
                    LogMessage(LogLevel.Debug, $"Setting Timeout: {request_timeout}ms");
                }

                request.ContentLength = content_stream.Length;
                request.Timeout = request_timeout;

                using (var requestStream = request.GetRequestStream())
                {
                    // Serialized and multipart streams sit at their end after being written, so
                    // the position is reset before copying.
                    content_stream.Position = 0;
                    content_stream.CopyTo(requestStream);
                }
            }

            HttpWebResponse response_result = null;
            try
            {
                response_result = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.ProtocolError)
            {
                // HTTP error statuses come back as their response, so callers can read the status
                // code. Other WebException kinds, such as timeouts or connection failures,
                // propagate.
                response_result = (HttpWebResponse)ex.Response;
            }

            // Every returned response, error statuses included, may refresh the token.
            UpdateAuthToken(response_result);

            return response_result;
        }

        /// <summary>
        /// Whenever Set-Cookie is present, its value becomes the new token and replaces the
        /// previous one entirely; responses without it leave the token unchanged. Errors here are
        /// logged, not thrown.
        /// </summary>
        private void UpdateAuthToken(HttpWebResponse web_response)
        {
            try
            {
                if (web_response.Headers.AllKeys.Contains("Set-Cookie"))
                {
                    _authToken = web_response.Headers["Set-Cookie"];

                    LogMessage(LogLevel.Info, "Set-Cookie received");
                }
            }
            catch (Exception ex)
            {
                LogException(LogLevel.Error, ex);
            }
        }

        #endregion

        #region Serializer Helpers

        private static Stream SerializeObject<T>(T obj)
        {
            var stream = new MemoryStream();

            try
            {
                // CloseOutput false keeps the MemoryStream open when the writer is disposed, so
                // the caller can still read it.
                var xmlWriterSettings = new XmlWriterSettings
                {
                    CloseOutput = false,
                    Encoding = Encoding.UTF8,
                    Indent = false
                };

                using (var writer = XmlWriter.Create(stream, xmlWriterSettings))
                {
                    var namespaces = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to the empty namespace stops the serializer from
                    // writing its default xmlns attributes.
                    namespaces.Add("", "");

                    var serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(writer, obj, namespaces);

                    // Leaving the using block on return disposes the writer first, which flushes
                    // the buffered XML into the stream before the caller reads it.
                    return stream;
                }
            }
            catch
            {
                stream.Dispose();
                throw;
            }
        }

        private static T DeserializeObject<T>(IStreamReader stream_reader)
        {
            // Reads through CustomXmlTextReader. Malformed XML, or a root that does not fit T,
            // makes XmlSerializer.Deserialize throw InvalidOperationException.
            using (var xmlTextReader = new CustomXmlTextReader(stream_reader))
            {
                var serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(xmlTextReader);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Set by Dispose; no other member reads it.
        /// </summary>
        private bool disposedValue = false; // For detecting redundant calls
        /// <summary>
        /// Lowest timeout, in milliseconds, for a POST that has a body.
        /// </summary>
        private const int MINIMUM_REQUEST_TIMEOUT = 60000;
        /// <summary>
        /// Milliseconds added for each whole mebibyte of request body.
        /// </summary>
        private const int TIMEOUT_PER_MEGABYTE = 25000;

        /// <summary>
        /// Only records that disposal happened. Requests and responses are created and disposed
        /// within each call, so this method releases nothing itself.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
