// Stands in for the VelviNix.FinancialsApis Login handler: HTTP Basic with the user's name and password.
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace VelviNix.FinancialsApis.MessageHandlers
{
    public class BasicAuthenticationHandler : AuthenticationHandler
    {
        private readonly string _credentials;

        public BasicAuthenticationHandler(string username, string password)
        {
            _credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{username}:{password}"));
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", _credentials);
            return base.SendAsync(request, cancellation_token);
        }
    }
}
