using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.FinancialEdgeNxt.SkyApi
{
    /// <summary>
    /// Sends the SKY API requests where FINANCIALEDGENXT_SERVER_URL says (scheme, host and port replaced, the path
    /// kept); unset, they go to the code's own addresses.
    /// </summary>
    internal sealed class SkyApiServer : DelegatingHandler
    {
        readonly Uri _server;

        SkyApiServer(Uri server) : base(new HttpClientHandler())
        {
            _server = server;
        }

        public static HttpMessageHandler Handler()
        {
            var server = Environment.GetEnvironmentVariable("FINANCIALEDGENXT_SERVER_URL");
            return string.IsNullOrEmpty(server) ? new HttpClientHandler() : new SkyApiServer(new Uri(server));
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
        {
            request.RequestUri = new UriBuilder(request.RequestUri) { Scheme = _server.Scheme, Host = _server.Host, Port = _server.Port }.Uri;
            return base.SendAsync(request, cancellation_token);
        }
    }
}
