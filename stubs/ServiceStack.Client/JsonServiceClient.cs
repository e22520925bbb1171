// Stands in for ServiceStack.Client's JsonServiceClient (not served): the members TrimClient and the
// Content Manager connector call. Requests go over HttpWebRequest; bodies are JSON by ServiceStack.Text.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using ServiceStack.Text;

namespace ServiceStack
{
    public class JsonServiceClient : IDisposable
    {
        /// <summary>Stands for "no response body": the call reads nothing after the ResponseFilter.</summary>
        sealed class NoBody { }

        readonly List<HttpWebRequest> _pending = new List<HttpWebRequest>();

        /// <summary>
        /// ServiceStack.Client 4 and 5, which the callers were written for, read any type a response names in
        /// "__type" (the Content Manager field values); ServiceStack.Text 10 reads only listed types unless allowed.
        /// </summary>
        static JsonServiceClient()
        {
            JsConfig.AllowRuntimeType = _ => true;
        }

        public JsonServiceClient(string baseUri)
        {
            BaseUri = baseUri;
        }

        public string BaseUri { get; }
        public string Format => "json";
        public NameValueCollection Headers { get; } = new NameValueCollection();
        public bool AllowAutoRedirect { get; set; } = true;
        public bool AlwaysSendBasicAuthHeader { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public ICredentials Credentials { get; set; }
        public IWebProxy Proxy { get; set; }
        public Action<HttpWebRequest> RequestFilter { get; set; }
        /// <summary>Sees every response before its body is read.</summary>
        public Action<HttpWebResponse> ResponseFilter { get; set; }
        /// <summary>Whether the async calls resume on the caller's synchronization context.</summary>
        public bool CaptureSynchronizationContext { get; set; }
        /// <summary>Kept for callers of the older client; the Task-based calls here never post to a UI thread.</summary>
        public bool HandleCallbackOnUiThread { get; set; }

        public void AddHeader(string name, string value) => Headers.Add(name, value);

        public string ResolveUrl(string relativeOrAbsoluteUrl) =>
            relativeOrAbsoluteUrl.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || relativeOrAbsoluteUrl.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? relativeOrAbsoluteUrl
                : BaseUri.TrimEnd('/') + "/" + relativeOrAbsoluteUrl.TrimStart('/');

        public string ResolveTypedUrl(string httpMethod, object requestDto) => ResolveUrl(requestDto.ToUrl(httpMethod, Format));

        public TResponse Get<TResponse>(IReturn<TResponse> requestDto) => Send<TResponse>("GET", ResolveTypedUrl("GET", requestDto), null);
        public TResponse Get<TResponse>(string relativeOrAbsoluteUrl) => Send<TResponse>("GET", relativeOrAbsoluteUrl, null);
        public void Get(IReturnVoid requestDto) => Send<NoBody>("GET", ResolveTypedUrl("GET", requestDto), null);

        public TResponse Post<TResponse>(IReturn<TResponse> requestDto) => Post<TResponse>((object)requestDto);
        public TResponse Post<TResponse>(object requestDto) => Send<TResponse>("POST", ResolveTypedUrl("POST", requestDto), requestDto);
        public void Post(IReturnVoid requestDto) => Send<NoBody>("POST", ResolveTypedUrl("POST", requestDto), requestDto);

        public TResponse Send<TResponse>(string httpMethod, string relativeOrAbsoluteUrl, object request) =>
            SendAsync<TResponse>(httpMethod, ResolveUrl(relativeOrAbsoluteUrl), request, false).GetAwaiter().GetResult();

        public void SendOneWay(string httpMethod, string relativeOrAbsoluteUrl, object requestDto) => Send<NoBody>(httpMethod, relativeOrAbsoluteUrl, requestDto);

        /// <summary>Sends each request in turn through its own route and collects the answers.</summary>
        public List<TResponse> SendAll<TResponse>(IEnumerable<object> requests) => requests.Select(r => Post<TResponse>(r)).ToList();

        public Task<TResponse> GetAsync<TResponse>(IReturn<TResponse> requestDto) => SendAsync<TResponse>("GET", ResolveTypedUrl("GET", requestDto), null, CaptureSynchronizationContext);
        public Task<TResponse> GetAsync<TResponse>(string relativeOrAbsoluteUrl) => SendAsync<TResponse>("GET", ResolveUrl(relativeOrAbsoluteUrl), null, CaptureSynchronizationContext);
        public Task GetAsync(IReturnVoid requestDto) => SendAsync<NoBody>("GET", ResolveTypedUrl("GET", requestDto), null, CaptureSynchronizationContext);
        public Task<TResponse> PostAsync<TResponse>(IReturn<TResponse> requestDto) => SendAsync<TResponse>("POST", ResolveTypedUrl("POST", requestDto), requestDto, CaptureSynchronizationContext);
        public Task<TResponse> PostAsync<TResponse>(string relativeOrAbsoluteUrl, object requestDto) => SendAsync<TResponse>("POST", ResolveUrl(relativeOrAbsoluteUrl), requestDto, CaptureSynchronizationContext);

        /// <summary>Aborts the requests still waiting for an answer.</summary>
        public void CancelAsync()
        {
            lock (_pending)
            {
                _pending.ForEach(r => r.Abort());
                _pending.Clear();
            }
        }

        public TResponse PostFile<TResponse>(string relativeOrAbsoluteUrl, FileInfo fileToUpload, string mimeType)
        {
            using (var stream = fileToUpload.OpenRead())
                return PostFile<TResponse>(relativeOrAbsoluteUrl, stream, fileToUpload.Name, mimeType);
        }

        public TResponse PostFile<TResponse>(string relativeOrAbsoluteUrl, Stream fileToUpload, string fileName, string mimeType) =>
            Upload<TResponse>(relativeOrAbsoluteUrl, fileToUpload, fileName, mimeType, "file", null);

        /// <summary>Posts the file with the request DTO's members as form fields (JSV values, as ServiceStack sends them).</summary>
        public TResponse PostFileWithRequest<TResponse>(string relativeOrAbsoluteUrl, Stream fileToUpload, string fileName, object request, string fieldName = "upload") =>
            Upload<TResponse>(relativeOrAbsoluteUrl, fileToUpload, fileName, "application/octet-stream", fieldName, request);

        public void Dispose() { }

        TResponse Upload<TResponse>(string url, Stream file, string fileName, string mimeType, string fieldName, object request)
        {
            var boundary = "----" + Guid.NewGuid().ToString("N");
            var fields = request == null ? new string[0] : QueryStringSerializer.SerializeToString(request).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            using (var body = new MemoryStream())
            {
                var writer = new StreamWriter(body, new UTF8Encoding(false)) { NewLine = "\r\n" };
                foreach (var field in fields)
                {
                    var pair = field.Split(new[] { '=' }, 2);
                    writer.WriteLine("--" + boundary);
                    writer.WriteLine($"Content-Disposition: form-data; name=\"{Uri.UnescapeDataString(pair[0])}\"");
                    writer.WriteLine();
                    writer.WriteLine(pair.Length > 1 ? Uri.UnescapeDataString(pair[1].Replace('+', ' ')) : "");
                }
                writer.WriteLine("--" + boundary);
                writer.WriteLine($"Content-Disposition: form-data; name=\"{fieldName}\"; filename=\"{fileName}\"");
                writer.WriteLine("Content-Type: " + mimeType);
                writer.WriteLine();
                writer.Flush();
                file.CopyTo(body);
                writer.Write("\r\n--" + boundary + "--\r\n");
                writer.Flush();
                return SendAsync<TResponse>("POST", ResolveUrl(url), body.ToArray(), false, "multipart/form-data; boundary=" + boundary).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Sends one request: a byte[] body goes as it is with contentType, any other body as JSON. An HTTP
        /// error answer becomes a WebServiceException.
        /// </summary>
        async Task<TResponse> SendAsync<TResponse>(string httpMethod, string url, object body, bool capture, string contentType = "application/json")
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = httpMethod;
            request.Accept = "application/json";
            request.AllowAutoRedirect = AllowAutoRedirect;
            foreach (string name in Headers) request.Headers[name] = Headers[name];
            // Basic credentials go out only up front, when AlwaysSendBasicAuthHeader is set, and a
            // 401 answer is simply thrown. ServiceStack's client, given UserName and Password,
            // resends the request with Basic credentials after a 401.
            if (AlwaysSendBasicAuthHeader && UserName != null)
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(UserName + ":" + Password));
            if (Credentials != null) request.Credentials = Credentials;
            if (Proxy != null) request.Proxy = Proxy;
            RequestFilter?.Invoke(request);

            lock (_pending) _pending.Add(request);
            HttpWebResponse response;
            try
            {
                if (body != null && httpMethod != "GET")
                {
                    request.ContentType = contentType;
                    var bytes = body as byte[] ?? Encoding.UTF8.GetBytes(JsonSerializer.SerializeToString(body, body.GetType()));
                    using (var stream = await request.GetRequestStreamAsync().ConfigureAwait(capture))
                        await stream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(capture);
                }
                response = (HttpWebResponse)await request.GetResponseAsync().ConfigureAwait(capture);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse error)
            {
                using (error)
                using (var reader = new StreamReader(error.GetResponseStream()))
                    throw new WebServiceException((int)error.StatusCode, error.StatusDescription, reader.ReadToEnd());
            }
            finally
            {
                lock (_pending) _pending.Remove(request);
            }

            ResponseFilter?.Invoke(response);
            using (response)
            {
                if (typeof(TResponse) == typeof(NoBody)) return default(TResponse);
                using (var stream = response.GetResponseStream())
                    return JsonSerializer.DeserializeFromStream<TResponse>(stream);
            }
        }
    }
}
