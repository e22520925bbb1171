/*
 * Sends synchronous HTTP requests relative to a base URL through HttpWebRequest and hands back
 * every server reply, including error statuses, as a buffered Response. Get, Post, Put and Delete
 * all funnel into CreateRequest, which builds the URI, sets Accept and ContentType, applies an
 * optional proxy, sizes the timeout from the body length, collects headers through the overridable
 * OnAppendHeaders hook, streams the body while raising UploadProgress, and then reads the
 * response. The Headers collection is shared instance state that lives for one request and is
 * emptied afterwards, while Accept, ContentType and the proxy settings persist across requests.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Aconex.Http
{
   internal abstract class HttpClient
   {
      public delegate void ProgressDelegate(double percent_completed);

      /// <summary>
      /// Timeouts are in milliseconds: the larger of 60 seconds and 25 seconds per whole megabyte
      /// of request body.
      /// </summary>
      private const int MINIMUM_REQUEST_TIMEOUT = 60000;
      private const int TIMEOUT_PER_MEGABYTE = 25000;
      /// <summary>
      /// Chunk size used when copying the request body to the network stream.
      /// </summary>
      private const int BUFFER_SIZE = 4096;
      /// <summary>
      /// Lower bound of the progress step; bodies larger than about 200 MB use a thousandth of
      /// their length instead.
      /// </summary>
      private const int PROGRESS_LIMIT = 204800; // fire progress events at 200KB intervals

      private readonly Uri _baseUrl;
      private readonly IContextBase _logger;
      private readonly NameValueCollection _headers;

      /// <summary>
      /// Raised with a percentage from 0 to 100, rounded to two decimals, on the thread that is
      /// sending the request.
      /// </summary>
      public event ProgressDelegate UploadProgress;

      /// <summary>
      /// Both default to XML; a value set by a subclass stays in place and applies to every later
      /// request until it is changed again.
      /// </summary>
      private string _accepts = ContentTypes.Xml;
      private string _contentType = ContentTypes.Xml;

      public HttpClient(Uri base_url, IContextBase logger)
      {
         _baseUrl = base_url;
         _logger = logger;

         _headers = new NameValueCollection();
      }

      public Uri BaseUrl
      {
         get { return _baseUrl; }
      }

      protected IContextBase Logger
      {
         get { return _logger; }
      }

      public Uri ProxyAddress { get; set; }
      public NetworkCredential ProxyCredentials { get; set; }

      protected string Accept
      {
         get { return _accepts; }
         set { _accepts = value; }
      }

      protected string ContentType
      {
         get { return _contentType; }
         set { _contentType = value; }
      }

      protected NameValueCollection Headers
      {
         get { return _headers; }
      }

      /// <summary>
      /// Wraps the string in a relative Uri, so passing an absolute URI string makes the Uri
      /// constructor throw UriFormatException.
      /// </summary>
      private Response CreateRequest(string method, string relative_uri, Stream content = null)
      {
         return CreateRequest(method, new Uri(relative_uri, UriKind.Relative), content);
      }

      private void OnUploadProgressChanged(double percent_completed)
      {
         if (UploadProgress != null)
         {
            // round the percentage as raising events frequently
            // has an adverse performance impact on the UI.
            percent_completed = Math.Round(percent_completed, 2);

            UploadProgress.Invoke(percent_completed);
         }
      }

      /// <summary>
      /// Example: a 5,242,880-byte body is 5.0 MB, giving 5 × 25000 = 125000 ms; a 1.5 MB body
      /// truncates to 1 MB, giving 25000 ms, which is raised to the 60000 ms minimum; the divide by
      /// 1000, round and multiply by 1000 keep the result in whole seconds.
      /// </summary>
      private int CalculateRequestTimeout(int content_length)
      {
         // content length is sometimes 0 for downloads
         if (content_length == 0)
         {
            return MINIMUM_REQUEST_TIMEOUT;
         }

         // convert bytes to megabytes and calculate timeout value
         return (int)Math.Round(Math.Max((double)((int)(content_length / 1048576.0) * TIMEOUT_PER_MEGABYTE), MINIMUM_REQUEST_TIMEOUT) / 1000.0, 0) * 1000;
      }

      /// <summary>
      /// HTTP error statuses come back as a Response rather than an exception (see GetResponse), so
      /// callers must check StatusCode themselves.
      /// </summary>
      private Response CreateRequest(string method, Uri relative_uri, Stream content = null)
      {
         try
         {
            var request_uri = _baseUrl;

            // With a null path the request goes to the base URL itself.
            if (relative_uri != null)
            {
               // The path is appended straight after the base's absolute URI with its leading
               // slashes removed and no separator added, so the base needs a trailing '/'; e.g. a
               // base ending in /api/ plus /projects gives .../api/projects.
               request_uri = new Uri(_baseUrl.AbsoluteUri + relative_uri.ToString().TrimStart('/'));
            }

            var request = (HttpWebRequest)WebRequest.Create(request_uri);
            request.Method = method;
            request.Accept = Accept;
            request.ContentType = ContentType;
            // Gzip and deflate replies are decompressed before Response copies the body.
            request.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;

            _logger.LogDebugMessage(LogLevel.Verbose, $"Creating http request: {method} {request_uri}");

            if (ProxyAddress != null)
            {
               var proxy = new WebProxy(ProxyAddress);

               // Without explicit credentials the proxy authenticates with the default credentials
               // of the current security context.
               if (ProxyCredentials == null)
               {
                  _logger.LogDebugMessage(LogLevel.Verbose, $"Using proxy '{ProxyAddress}' with default network credentials");

                  proxy.UseDefaultCredentials = true;
               }
               else
               {
                  _logger.LogDebugMessage(LogLevel.Verbose, $"Using proxy '{ProxyAddress}' with credentials: Domain={ProxyCredentials.Domain}; User={ProxyCredentials.UserName}");

                  proxy.Credentials = ProxyCredentials;
               }

               request.Proxy = proxy;
            }

            // A null body counts as length 0, which selects the minimum timeout.
            var request_timeout = CalculateRequestTimeout((int)(content?.Length ?? 0));

            _logger.LogDebugMessage(LogLevel.Verbose, $"Setting Timeout: {request_timeout}ms");

            request.Timeout = request_timeout;

            // Headers must be applied before WriteContent, because HttpWebRequest rejects header
            // changes once the request stream has been opened.
            AppendHeaders(request);
            WriteContent(request, content);

            return GetResponse(request);
         }
         finally
         {
            // Clearing in finally empties the shared collection even when sending fails, so the
            // next request starts with no leftover headers.
            _headers.Clear();
         }
      }

      private void AppendHeaders(HttpWebRequest request)
      {
         // The hook runs first so subclasses can fill Headers; each override calls the base before
         // adding its own, and Set replaces any earlier value for the same name.
         OnAppendHeaders();

         Logger.LogDebugMessage(LogLevel.Debug, $"Appending headers: Count={_headers.Count}");

         foreach (var key in _headers.AllKeys)
         {
            request.Headers.Add(key, _headers[key]);
         }
      }

      /// <summary>
      /// Empty by default; subclasses override it to put per-request headers into Headers.
      /// </summary>
      protected virtual void OnAppendHeaders()
      {
      }

      private void WriteContent(HttpWebRequest request, Stream content)
      {
         // Progress is reported as 0 here and as 100 at the end even when there is no body.
         OnUploadProgressChanged(0);

         if (content != null)
         {
            Logger.LogDebugMessage(LogLevel.Debug, $"Writing content: Length={content.Length}");

            // The body is read from its current position but ContentLength is its whole length, so
            // callers must rewind the stream first (the register methods seek to 0).
            request.ContentLength = content.Length;
            // With buffering off and ContentLength set, bytes go to the network as they are
            // written instead of being held in memory first.
            request.AllowWriteStreamBuffering = false;

            // write the content to the request stream
            using (var stream = request.GetRequestStream())
            {
               var buffer = new byte[BUFFER_SIZE];
               int bytes_read = 0;
               // Example: a 10,485,760-byte body gives 10,485 bytes per thousandth, so the
               // 204,800-byte floor applies and about 51 events fire; a 524,288,000-byte body uses
               // 524,288-byte steps, giving about 1000 events.
               var progress_interval = Math.Max(PROGRESS_LIMIT, content.Length / 1000);
               var next_progress = progress_interval;

               while ((bytes_read = content.Read(buffer, 0, BUFFER_SIZE)) > 0)
               {
                  stream.Write(buffer, 0, bytes_read);

                  // Reads are up to 4096 bytes, so Position can pass the threshold by up to one
                  // buffer; the reported percent uses the actual position, not the threshold.
                  if (content.Position >= next_progress)
                  {
                     // calulate percent done
                     var percent_done = (((double)content.Position) / content.Length) * 100;

                     OnUploadProgressChanged(percent_done);

                     // increment next progress value
                     next_progress += progress_interval;
                  }
               }
            }
         }

         OnUploadProgressChanged(100);
      }

      private Response GetResponse(HttpWebRequest request)
      {
         // this method may throw exceptions
         Logger.LogDebugMessage(LogLevel.Debug, "Getting http response");

         // HttpWebRequest only throws exceptions for 
         // network errors so we must catch the underlying
         // exceptions to work out what went wrong.
         try
         {
            // Response copies the body in its constructor, so the returned object stays readable
            // after this web response is disposed.
            using (var response = (HttpWebResponse)request.GetResponse())
            {
               return new Response(response);
            }
         }
         catch (WebException ex)
         {
            // A WebException with a response means the server replied with an error status;
            // without one (name lookup, connection or timeout failures) there is no status to
            // report, so the exception propagates.
            if (ex.Response == null)
            {
               throw; // no details known
            }
            else
            {
               // receive response without exceptions
               return new Response((HttpWebResponse)ex.Response);
            }
         }
      }

      /// <summary>
      /// Each verb accepts an optional body, whose length drives the timeout and which is streamed
      /// with progress events.
      /// </summary>
      protected Response Get(string relative_uri, Stream content = null)
      {
         return CreateRequest("GET", relative_uri, content);
      }

      protected Response Post(string relative_uri, Stream content = null)
      {
         return CreateRequest("POST", relative_uri, content);
      }

      protected Response Put(string relative_uri, Stream content = null)
      {
         return CreateRequest("PUT", relative_uri, content);
      }

      protected Response Delete(string relative_uri, Stream content = null)
      {
         return CreateRequest("DELETE", relative_uri, content);
      }
   }
}
