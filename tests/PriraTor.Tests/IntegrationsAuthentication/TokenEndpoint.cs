/*
 * Runs a small HTTP server on a free loopback port. It parses each posted form, records it with
 * its Authorization header, and answers with the next reply queued through Reply. Serving runs on
 * a background task started by the constructor and stops when Dispose closes the listener.
 */
namespace PriraTor.Tests.IntegrationsAuthentication
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;

    /// <summary>An OAuth 2 token endpoint on 127.0.0.1 for the tests: records each request and answers with the next queued reply.</summary>
    sealed class TokenEndpoint : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly ConcurrentQueue<(int Status, string Json)> _replies = new();

        /// <summary>
        /// Filled by the serving task; a client can read its own request here once its response has
        /// arrived, because each request is recorded before the reply is written.
        /// </summary>
        public readonly List<(Dictionary<string, string> Form, string Authorization)> Requests = new();

        public TokenEndpoint()
        {
            // Binding port 0 lets the system pick a free port; the probe is stopped so that
            // HttpListener can take the port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end in a slash, which is why the path is /token/.
            Uri = new Uri($"http://127.0.0.1:{port}/token/");
            _listener.Prefixes.Add(Uri.ToString());
            _listener.Start();
            // Not awaited; the loop keeps serving until the listener stops.
            Task.Run(ServeAsync);
        }

        public Uri Uri { get; }

        /// <summary>
        /// Returns this, so replies can be chained in the order the requests will come.
        /// </summary>
        public TokenEndpoint Reply(int status, string json)
        {
            _replies.Enqueue((status, json));
            return this;
        }

        async Task ServeAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // Closing the listener makes the pending GetContextAsync throw; the catch ends
                    // the loop only when listening has stopped.
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                // Splits the form-urlencoded body at '&' and each pair at its first '=' only, so
                // values may contain '='; keys must be distinct for ToDictionary.
                var form = body.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(pair => pair.Split('=', 2))
                    .ToDictionary(pair => WebUtility.UrlDecode(pair[0]), pair => WebUtility.UrlDecode(pair[1]));
                lock (Requests)
                    Requests.Add((form, context.Request.Headers["Authorization"]));

                // When the queue is empty, every further request gets status 500 with an empty
                // JSON object.
                var (status, json) = _replies.TryDequeue(out var reply) ? reply : (500, "{}");
                var bytes = Encoding.UTF8.GetBytes(json);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Closing stops the listener, which ends ServeAsync through its catch.
        /// </summary>
        public void Dispose() => _listener.Close();
    }
}
