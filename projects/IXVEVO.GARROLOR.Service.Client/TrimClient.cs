/*
 * Wraps a ServiceStack JsonServiceClient, passing most calls straight through to it and adding
 * TRIM-specific JSON handling and document downloads. The static constructor changes
 * ServiceStack's process-wide JsConfig once: TrimProperty wrappers are written as bare values,
 * type names are written with their namespace, and a set of dictionary types is rebuilt from JSON
 * by ToDictionary. ToDictionary turns enum-named JSON keys into enum values and uses
 * getTrimPropertyMethodInfo to read values typed only as ITrimProperty. An instance works only
 * after the base-URI constructor or Initialise has created the inner client. downloadDocument
 * swaps in a temporary response filter that saves non-JSON, non-XML bodies to disk, under a static
 * lock.
 */
using ServiceStack;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using System.IO;
using IXVEVO.GARROLOR.ServiceModel;
using System.Net;
using TRIM.Framework.IO;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Collections;
using ServiceStack.Caching;

namespace IXVEVO.GARROLOR.Service.Client
{
    public class TrimClient : ITrimClient, IDisposable
    {
        /// <summary>
        /// Stays null after the parameterless constructor until Initialise runs, and every wrapper
        /// member dereferences it, so calling any of them earlier throws NullReferenceException.
        /// </summary>
        private JsonServiceClient _jsonClient;

        /// <summary>
        /// Static, so downloads are serialised across all TrimClient instances, not only across
        /// those that share one inner client.
        /// </summary>
        static object _downloadLock = new object();
        /// <summary>
        /// Registers a raw deserializer for each listed dictionary type, passing the JSON text to
        /// ToDictionary along with the value type that each entry should be read as.
        /// </summary>
        static void FriendlyDictionaries()
        {
            JsConfig<BaseObjectTypeStringDictionary>.RawDeserializeFn = val => ToDictionary<BaseObjectTypeStringDictionary, string>(val);
            JsConfig<XdmsSystemsDictionary>.RawDeserializeFn = val => ToDictionary<XdmsSystemsDictionary, bool>(val);
            JsConfig<XdmsSystemDateTimeDictionary>.RawDeserializeFn = val => ToDictionary<XdmsSystemDateTimeDictionary, TrimDateTime>(val);
            JsConfig<TrayTypeStringDictionary>.RawDeserializeFn = val => ToDictionary<TrayTypeStringDictionary, string>(val);

            JsConfig<SearchDefaultsDictionary>.RawDeserializeFn = val => ToDictionary<SearchDefaultsDictionary, UserSearchDefaults>(val);
            JsConfig<DisposalTypesDictionary>.RawDeserializeFn = val => ToDictionary<DisposalTypesDictionary, BooleanWithReason>(val);
            JsConfig<PermissionsDictionary>.RawDeserializeFn = val => ToDictionary<PermissionsDictionary, bool>(val);
            JsConfig<DisposalIssuesDictionary>.RawDeserializeFn = val => ToDictionary<DisposalIssuesDictionary, bool>(val);
            // ITrimProperty is an interface, so these values are resolved to a concrete
            // TrimProperty type by getTrimPropertyMethodInfo instead of being read directly.
            JsConfig<FieldDictionary>.RawDeserializeFn = val => ToDictionary<FieldDictionary, ITrimProperty>(val);

            JsConfig<EnumItemDetailDictionary>.RawDeserializeFn = val => ToDictionary<EnumItemDetailDictionary, EnumItemList>(val);
            JsConfig<AllEnumByKeyDictionary>.RawDeserializeFn = val => ToDictionary<AllEnumByKeyDictionary, AllEnumerations>(val);
            JsConfig<BaseObjectTypeByKeyDictionary>.RawDeserializeFn = val => ToDictionary<BaseObjectTypeByKeyDictionary, BaseObjectTypes>(val);

            JsConfig<FunctionProfilesDictionary>.RawDeserializeFn = val => ToDictionary<FunctionProfilesDictionary, TrimAccessControlFunction>(val);
            JsConfig<MessagesDictionary>.RawDeserializeFn = val => ToDictionary<MessagesDictionary, string>(val);
            JsConfig<MainObjectLinkDictionary>.RawDeserializeFn = val => ToDictionary<MainObjectLinkDictionary, string>(val);

            JsConfig<PropertiesDictionary>.RawDeserializeFn = val => ToDictionary<PropertiesDictionary, PropertyOrFieldDefList>(val);
            JsConfig<ClausesDictionary>.RawDeserializeFn = val => ToDictionary<ClausesDictionary, SearchClauseOrFieldDefList>(val);
			JsConfig<UserOptionPropertiesDictionary>.RawDeserializeFn = val => ToDictionary<UserOptionPropertiesDictionary, UserOptionPropertyDefList>(val);
        }

        /// <summary>
        /// Runs once, before the first use of TrimClient; the JsConfig settings here are global, so
        /// they also apply to any other ServiceStack JSON work in the same process.
        /// </summary>
        static TrimClient()
        {
            // Keeps type information in the output; TypeWriter below sets how the type names are
            // spelled.
            JsConfig.ExcludeTypeInfo = false;
            JsConfig.DateHandler = DateHandler.ISO8601;
            // A TrimStringProperty is written as its plain string Value rather than as an object
            // with a Value member.
            JsConfig<TrimStringProperty>.SerializeFn = (obj) => obj.Value;

            // Each TrimProperty is written as its bare inner value, so a TrimProperty<int> holding
            // 42 is written as 42; only the int form checks HasValue, and it writes 0 when there
            // is no value.
            JsConfig<TrimProperty<bool>>.RawSerializeFn = (obj) => JsonSerializer.SerializeToString(obj.Value.Value);
            JsConfig<bool?>.RawSerializeFn = (obj) => JsonSerializer.SerializeToString(obj.Value);
            JsConfig<TrimProperty<int>>.RawSerializeFn = (obj) => JsonSerializer.SerializeToString(obj.Value.HasValue ? obj.Value.Value : 0);
            JsConfig<TrimProperty<long>>.RawSerializeFn = (obj) => JsonSerializer.SerializeToString(obj.Value.Value);
            JsConfig<TrimProperty<decimal>>.RawSerializeFn = (obj) => JsonSerializer.SerializeToString(obj.Value.Value);
            JsConfig<TrimProperty<DateTime>>.RawSerializeFn = (obj) => JsonSerializer.SerializeToString(obj.Value.Value);

            // A type Foo in namespace A.B is written as "A.B.Foo", with no assembly name.
            JsConfig.TypeWriter = (tt) => string.Format("{0}.{1}", tt.Namespace, tt.Name);
            // The dictionary deserializers are registered once, as the final step of the static
            // constructor.
            FriendlyDictionaries();
        }

        /// <summary>
        /// Creates an empty T and fills it from one JSON object, one entry per JSON property,
        /// reading each value as P (or as a concrete TrimProperty when P is ITrimProperty);
        /// properties whose key cannot be mapped are skipped rather than failing the whole object.
        /// </summary>
        private static T ToDictionary<T, P>(string json) where T : System.Collections.IDictionary
        {
            T targetDictionary = Activator.CreateInstance<T>();
            // types[0] is the key type taken from T's generic base class, so T must derive
            // directly from a closed generic dictionary type.
            var types = typeof(T).BaseType.GenericTypeArguments();

            var jObject = JsonObject.Parse(json);
            foreach (string keyString in jObject.Keys)
            {
                object key = null;
                if (types[0].IsEnum)
                {
                    // The name check is case-sensitive even though Parse ignores case, so a key
                    // that differs from a member name only in case is dropped, just like an
                    // unknown name.
                    if (System.Enum.GetNames(types[0]).Contains(keyString))
                    {
                        key = System.Enum.Parse(types[0], keyString, true);
                    }
                }
                else
                {
                    key = keyString;
                }

                // The key is null only when an enum key type had no matching member name.
                if (key != null)
                {
                    MethodInfo method = getTrimPropertyMethodInfo<P>(jObject, keyString);
                    if (method != null)
                    {
                        // The resolved Get is a static generic method, so Invoke ignores its first
                        // argument; the JsonObject, the key and a null third argument are passed
                        // as its parameters.
                        targetDictionary.Add(key, method.Invoke(jObject, new object[] { jObject, keyString, null }));
                    }
                    else
                    {
                        // This path handles every value type other than ITrimProperty, and also
                        // ITrimProperty text that has no bracketed type name.
                        targetDictionary.Add(key, jObject.Get<P>(keyString));
                    }
                }
            }

            return targetDictionary;
        }

        /// <summary>
        /// Applies only when P is ITrimProperty: it looks inside the entry's raw JSON text for a
        /// "[[...]]" type argument and returns JsonExtensions.Get closed over the matching
        /// TrimProperty type; in every other case it returns null.
        /// </summary>
        private static MethodInfo getTrimPropertyMethodInfo<P>(JsonObject jObject, string key)
        {
            if (typeof(P) == typeof(ITrimProperty))
            {
                var getStringValue = jObject.Get(key);
                // For text containing "TrimProperty`1[[System.Int32, mscorlib]]", splitString[1]
                // is "System.Int32, mscorlib", which becomes the type argument and gives
                // TrimProperty<int>.
                var splitString = getStringValue.Split(new string[] { "[[", "]]" }, StringSplitOptions.None);
                // Text without "[[" splits into a single element, so null is returned and the
                // caller falls back to Get<ITrimProperty>.
                if (splitString.Length > 1)
                {
                    // The type is resolved by its assembly-qualified name, so the
                    // TRIMServiceAPIModel assembly must be loadable by that name.
                    var type = Type.GetType($"IXVEVO.GARROLOR.ServiceModel.TrimProperty`1[[{splitString[1]}]], TRIMServiceAPIModel");
                    // Takes the first public static generic method named Get on JsonExtensions and
                    // closes it over the resolved TrimProperty type.
                    var method = typeof(JsonExtensions)
                    .GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .Where(x => x.Name == "Get")
                    .Where(x => x.IsGenericMethod)
                    .FirstOrDefault()
                    .MakeGenericMethod(type);

                    return method;
                }
            }

            return null;
        }

        /// <summary>
        /// Default Client constructor
        /// </summary>
        public TrimClient()
        {

        }

        /// <summary>
        /// Client constructor with TRIM endpoint Uri.
        /// </summary>
        /// <param name="baseUri">
        /// Uri for the TRIM web service.
        /// </param>
        public TrimClient(string baseUri)
        {
            // Creates the inner client that every other member uses.
            _jsonClient = new JsonServiceClient(baseUri);
        }

        /// <summary>
        /// Initialise a default client.
        /// </summary>
        /// <param name="baseUri">
        /// Uri for the TRIM web service.
        /// </param>
        public void Initialise(string baseUri)
        {
            // Replaces the inner client, so headers, credentials and filters set on the earlier
            // client are not carried over.
            _jsonClient = new JsonServiceClient(baseUri);
        }

        public JsonServiceClient ServiceClient
        {
            get
            {
                return _jsonClient;
            }
        }

        public void AddHeader(string name, string value)
        {
            // Removing any existing header first means that the call replaces a header's value
            // rather than adding a second value under the same name.
            if (_jsonClient.Headers[name] != null) _jsonClient.Headers.Remove(name);
            _jsonClient.AddHeader(name, value);
        }

        /// <summary>
        /// This property and the ones after it read and write the current inner client, so their
        /// values are lost if Initialise later creates a new one.
        /// </summary>
        public bool AllowAutoRedirect
        {
            get { return _jsonClient.AllowAutoRedirect; }
            set { _jsonClient.AllowAutoRedirect = value; }
        }

        public bool AlwaysSendBasicAuthHeader
        {
            get { return _jsonClient.AlwaysSendBasicAuthHeader; }
            set { _jsonClient.AlwaysSendBasicAuthHeader = value; }
        }

        public Action<HttpWebRequest> RequestFilter
        {
            get { return _jsonClient.RequestFilter; }
            set { _jsonClient.RequestFilter = value; }
        }

        /// <summary>
        /// This maps to the same ResponseFilter that downloadDocument replaces for the duration of
        /// a download, so a filter set here does not run while a download is in progress.
        /// </summary>
        public Action<HttpWebResponse> LocalHttpWebResponseFilter
        {
            get { return _jsonClient.ResponseFilter; }
            set { _jsonClient.ResponseFilter = value; }
        }

        public string UserName
        {
            get { return _jsonClient.UserName; }
            set { _jsonClient.UserName = value; }
        }

        public string Password
        {
            get { return _jsonClient.Password; }
            set { _jsonClient.Password = value; }
        }

        public IWebProxy Proxy
        {
            get { return _jsonClient.Proxy; }
            set { _jsonClient.Proxy = value; }
        }

        public ICredentials Credentials
        {
            // Write-only: the credentials go straight to the inner client and cannot be read back
            // through this wrapper.
            set { _jsonClient.Credentials = value; }
        }

        public string BaseUrl
        {
            get { return _jsonClient.BaseUri; }
        }

        /// <summary>
        /// Uploads a local file together with a Record request, posting to the URL that the Record
        /// gives for POST in the client's format, with the file sent under the form field name
        /// "upload".
        /// </summary>
        public virtual TResponse PostFileWithRequest<TResponse>(FileInfo fileToUpload, Record request)
        {
            using (var fileStream = fileToUpload.OpenRead())
            {
                try
                {
                    return _jsonClient.PostFileWithRequest<TResponse>(request.ToUrl("POST", _jsonClient.Format),
                        fileStream, fileToUpload.Name, request, "upload");
                }
                finally
                {
                    // Redundant with the using block, but it closes the stream even if the post
                    // throws.
                    fileStream.Close();
                }
            }
        }
        public UploadFileResponse UploadFile(FileInfo fileToUpload, string mimeType)
        {
            // Posts to the relative path "UploadFile", so the URL is resolved against BaseUrl.
            return _jsonClient.PostFile<UploadFileResponse>("UploadFile", fileToUpload, mimeType);
        }

        public UploadFileResponse UploadFile(Stream fileToUpload, string fileName, string mimeType)
        {
            // The name is URL-encoded before it is sent; for example, "my file.txt" becomes
            // "my+file.txt".
            var encodedName = System.Web.HttpUtility.UrlEncode(fileName); 
            return _jsonClient.PostFile<UploadFileResponse>("UploadFile", fileToUpload, encodedName, mimeType);
        }

        public List<TResponse> SendAll<TResponse>(IEnumerable<IReturn<TResponse>> requests)
        {
            // Sends all the requests through the inner client in one call and returns their
            // responses as a list.
            return _jsonClient.SendAll<TResponse>(requests);
        }

        //-----------POST-----------------

        public TResponse Post<TResponse>(IReturn<TResponse> request)
        {
            return _jsonClient.Post<TResponse>(request);
        }

        public TResponse Post<TResponse>(PostSearch request)
        {
            // The cast to object selects the overload that takes an untyped request object, rather
            // than the IReturn<TResponse> overload.
            return _jsonClient.Post<TResponse>(request as object);
        }

        public void Post(string relativeOrAbsoluteUrl)
        {
            // Sends a POST with no body, and no response is read back.
            _jsonClient.SendOneWay("POST", relativeOrAbsoluteUrl, null);
        }

        public void Post(IReturnVoid request)
        {
            _jsonClient.Post(request);
        }

        public void PostAsync<TResponse>(IReturn<TResponse> request)
        {
            // The result of the asynchronous call is not returned, so the caller cannot observe
            // its response from here.
            _jsonClient.PostAsync(request);
        }

        public void PostAsync<TResponse>(string relativeOrAbsoluteUrl, object request)
        {
            _jsonClient.PostAsync<TResponse>(relativeOrAbsoluteUrl, request);
        }

        //------CANCEL----

        public void CancelAsync()
        {
            _jsonClient.CancelAsync();
        }

        //-------GET-------

        public TResponse Get<TResponse>(IReturn<TResponse> request)
        {
            return _jsonClient.Get<TResponse>(request);
        }

        public TResponse Get<TResponse>(string relativeOrAbsoluteUrl)
        {
            return _jsonClient.Get<TResponse>(relativeOrAbsoluteUrl);
        }

        public void GetAsync<TResponse>(IReturn<TResponse> request)
        {
            _jsonClient.GetAsync(request);
        }

        public void GetAsync<TResponse>(string relativeOrAbsoluteUrl)
        {
            _jsonClient.GetAsync<TResponse>(relativeOrAbsoluteUrl);
        }

        /// <summary>
        /// Each GetDocument overload funnels into downloadDocument; only the RecordDownload
        /// overload can supply fileTitle, which is used as a fallback name.
        /// </summary>
        public string GetDocument(PrintReport request, string fileDownloadPath = "", string fileName = null)
        {
            return downloadDocument(request, fileDownloadPath, fileName);
        }

        public string GetDocument(ChildDownload request, string fileDownloadPath = "", string fileName = null)
        {
            return downloadDocument(request, fileDownloadPath, fileName);
        }

        public string GetDocument(RenditionDownload request, string fileDownloadPath = "", string fileName = null)
        {
            return downloadDocument(request, fileDownloadPath, fileName);
        }

        public string GetDocument(ChildHtml request, string fileDownloadPath = "", string fileName = null)
        {
            return downloadDocument(request, fileDownloadPath, fileName);
        }

        public string GetDocument(RecordDownload request, string fileDownloadPath = "", string fileName = null, string fileTitle = null)
        {
            return downloadDocument(request, fileDownloadPath, fileName, fileTitle);
        }

        /// <summary>
        /// Returns the path of the saved file, or null when the response was JSON or XML or when no
        /// file name could be found or made up.
        /// </summary>
        private string downloadDocument(IReturnVoid request, string fileDownloadPath, string fileName = null, string fileTitle = null)
        {
            // default to the current directory
            if (string.IsNullOrEmpty(fileDownloadPath))
            {
                // Read at call time, so a later change to the working directory affects later
                // downloads.
                fileDownloadPath = Environment.CurrentDirectory;
            }

            // The filter is swapped on a shared client, so the lock prevents two downloads from
            // replacing or restoring each other's filter.
            lock (_downloadLock)
            {
                string docPath = null;
                // This filter is installed only for the download; the previous filter is put back
                // afterwards.
                var previousFilter = _jsonClient.ResponseFilter;
                // Runs while the response is being handled and writes into the captured fileName
                // and docPath.
                _jsonClient.ResponseFilter = (response) =>
                {
                    // For example, "application/json; charset=utf-8" contains "/json" and is
                    // treated as an API reply rather than as a file, so docPath stays null.
                    if (!response.ContentType.Contains("/json") && !response.ContentType.Contains("/xml"))
                    {
                        // potential download found
                        // find the metadata
                        var contentDisposistion = response.GetResponseHeader("Content-Disposition");

                        // A file name given by the caller always wins; otherwise the header is
                        // tried in this order: parsed filename, then fileTitle plus the header's
                        // extension, then a regex match.
                        if (fileName == null && !string.IsNullOrEmpty(contentDisposistion))
                        {
                            try
                            {
                                // A malformed header makes this constructor throw, which leads to
                                // the fileTitle fallback.
                                System.Net.Mime.ContentDisposition contentDisposition = new System.Net.Mime.ContentDisposition(contentDisposistion);
                                fileName = leafFileName(contentDisposition.FileName);
                            }
                            catch
                            {
                                // try fixing it
                                if (fileTitle != null)
                                {
                                    // Uses the title's base name together with the extension taken
                                    // from the raw header text, with a trailing quote trimmed off.
                                    fileName = leafFileName(Path.GetFileNameWithoutExtension(fileTitle) + contentDisposistion.GetExtension().TrimEnd('"'));
                                }
                            }

                            if (fileName == null)
                            {
                                // Also runs when parsing succeeded but leafFileName rejected the
                                // name; for the header 'attachment; filename="a.pdf"', group 1 is
                                // "a.pdf".
                                Match match = Regex.Match(contentDisposistion, "filename=\"([^)]*)\"");
                                if (match.Success)
                                {
                                    fileName = leafFileName(match.Groups[1].Value);
                                }
                            }
                        }

                        // as last resort, we'll try making up a file name.
                        if (fileName == null)
                        {
                            if (request is IMainObjectActionRequest)
                            {
                                // we'll try and make it good and create one based on the URI of the TRIM object
                                // as this was the request that brought us here.
                                fileName = (request as IMainObjectActionRequest).Id + ".tmp";
                            }

                            // Checked second, so a RecordDownload's Id sets the name whenever both
                            // checks match.
                            if (request is RecordDownload)
                            {
                                fileName = (request as RecordDownload).Id + ".tmp";
                            }
                        }

                        // do we have a file name to work with?
                        if (fileName != null)
                        {
                            // build path
                            docPath = Path.Combine(fileDownloadPath, fileName);

                            docPath = IOHelper.GetNextSuggestedFileName(docPath, 250);

                            // open file and save to disk
                            using (Stream file = File.Open(docPath, FileMode.Create, FileAccess.Write))
                            {
                                // FileMode.Create above truncates any existing file at docPath
                                // before the response body is copied into it.
                                response.GetResponseStream().CopyTo(file);
                                file.Close();
                            }
                        }
                    }
                };

                try
                {
                    // The file is written from inside the filter while this call processes the
                    // response.
                    _jsonClient.Get(request);
                }
                finally
                {
                    // The previous filter is restored even if the request throws.
                    _jsonClient.ResponseFilter = previousFilter;
                }
                return docPath;
            }
        }

        /// <summary>
        /// Reduces a suggested name to its last path segment, so "../docs/report.pdf" becomes
        /// "report.pdf"; it returns null for empty names and for "." or "..".
        /// </summary>
        private static string leafFileName(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            // Converting '/' to the platform's separator makes Path.GetFileName strip
            // forward-slash paths on every platform.
            var leaf = Path.GetFileName(name.Replace('/', Path.DirectorySeparatorChar));
            if (string.IsNullOrEmpty(leaf) || leaf == "." || leaf == "..") return null;
            return leaf;
        }

        public void SetGmtOffSet(int offset)
        {
            // Sets the header or replaces its value, so repeated calls never add a second
            // gmtOffset value.
            if (_jsonClient.Headers["gmtOffset"] != null)
            {
                _jsonClient.Headers["gmtOffset"] = offset.ToString();
            }
            else
            {
                _jsonClient.Headers.Add("gmtOffset", offset.ToString());
            }
        }


        public void SetUserToImpersonate(string userToImpersonate)
        {
            // Same set-or-replace logic as SetGmtOffSet, but for the impersonation header, which
            // then goes with every later request.
            if (_jsonClient.Headers["userToImpersonate"] != null)
            {
                _jsonClient.Headers["userToImpersonate"] = userToImpersonate;
            }
            else
            {
                _jsonClient.Headers.Add("userToImpersonate", userToImpersonate);
            }
        }

        public void Dispose()
        {
            // Disposes the inner client that the other members continue to reference.
            _jsonClient.Dispose();
        }


        /// <summary>
        /// Despite the name, this sends a POST to the relative path "Search", with the PostSearch
        /// as the request body.
        /// </summary>
        public TResponse Get<TResponse>(PostSearch request)
        {
            return _jsonClient.Send<TResponse>("POST", "Search", request);
        }


    }
}
