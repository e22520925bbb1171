// Stands in for Microsoft.SharePoint.Client.ClientContext/ClientRuntimeContext: queues loads and actions and runs them
// against the stand-in site (stubs/SharePointSite) on ExecuteQuery.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Microsoft.SharePoint.Client
{
    public enum ClientAuthenticationMode { Default, FormsAuthentication, Anonymous }

    public class WebRequestExecutor
    {
        public WebHeaderCollection RequestHeaders { get; } = new WebHeaderCollection();
    }

    public class WebRequestEventArgs : EventArgs
    {
        public WebRequestExecutor WebRequestExecutor { get; } = new WebRequestExecutor();
    }

    public class ClientRuntimeContext : IDisposable
    {
        readonly List<Action> _pending = new List<Action>();

        public ClientRuntimeContext(string url) { Url = url; }

        public string Url { get; }
        public ICredentials Credentials { get; set; }
        public ClientAuthenticationMode AuthenticationMode { get; set; }
        public int RequestTimeout { get; set; } = 180000;
        public event EventHandler<WebRequestEventArgs> ExecutingWebRequest;

        /// <summary>
        /// Loads every property of the object when the batch runs and ignores the retrieval
        /// expressions, whereas the library fetches only the properties they name.
        /// </summary>
        public void Load<T>(T client_object, params Expression<Func<T, object>>[] retrievals) where T : ClientObject
            => _pending.Add(client_object.Refresh);

        public IEnumerable<T> LoadQuery<T>(IEnumerable<T> query) where T : ClientObject
        {
            var result = new List<T>();
            _pending.Add(() => { result.Clear(); result.AddRange(query is ClientObjectCollection<T> c ? c.Fetched() : query.ToList()); });
            return result;
        }

        public T CastTo<T>(ClientObject client_object) where T : ClientObject
            => (T)Activator.CreateInstance(typeof(T), client_object);

        internal void Queue(Action action) => _pending.Add(action);

        public void ExecuteQuery()
        {
            var actions = _pending.ToList();
            _pending.Clear();
            foreach (var action in actions) action();
        }

        /// <summary>One call to the site; a 404/500 answer becomes a ServerException with the site's error type.</summary>
        internal JToken Call(string method, string call, IDictionary<string, string> query, byte[] body = null)
        {
            var uri = new Uri(new Uri(Url), "/_stub/" + call + "?" + string.Join("&", query.Select(q => q.Key + "=" + Uri.EscapeDataString(q.Value ?? ""))));
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Timeout = RequestTimeout;
            var args = new WebRequestEventArgs();
            // Credentials go out as a Basic authorization header built from the user name, domain
            // and password; the library's SharePointOnlineCredentials sign in for a cookie
            // instead.
            var credential = Credentials?.GetCredential(uri, "Basic");
            if (!string.IsNullOrEmpty(credential?.UserName))
            {
                var user = string.IsNullOrEmpty(credential.Domain) ? credential.UserName : credential.Domain + "\\" + credential.UserName;
                args.WebRequestExecutor.RequestHeaders["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + credential.Password));
            }
            ExecutingWebRequest?.Invoke(this, args);
            request.Headers.Add(args.WebRequestExecutor.RequestHeaders);
            if (body != null)
            {
                request.ContentLength = body.Length;
                using (var s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            }
            else if (method == "POST") request.ContentLength = 0;
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var s = response.GetResponseStream())
                {
                    var ms = new MemoryStream();
                    s.CopyTo(ms);
                    if (response.ContentType == "application/octet-stream") return new JValue(ms.ToArray());
                    var text = Encoding.UTF8.GetString(ms.ToArray());
                    return text.Length == 0 ? null : JToken.Parse(text);
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse r && (int)r.StatusCode != 401)
            {
                using (var reader = new StreamReader(r.GetResponseStream()))
                {
                    var error = JObject.Parse(reader.ReadToEnd());
                    throw new ServerException((string)error["message"], (string)error["type"]);
                }
            }
        }

        public void Dispose() { }
    }

    public class ClientContext : ClientRuntimeContext
    {
        Web _web;
        public ClientContext(string url) : base(url) { }
        public ClientContext(Uri url) : base(url.AbsoluteUri.TrimEnd('/')) { }
        public Web Web => _web ??= new Web(this, new Uri(Url).AbsolutePath.TrimEnd('/'));
    }

    public class ServerException : Exception
    {
        public ServerException(string message, string server_error_type_name) : base(message) { ServerErrorTypeName = server_error_type_name; }
        public string ServerErrorTypeName { get; }
    }

    public class ClientResult<T>
    {
        public T Value { get; internal set; }
    }
}
