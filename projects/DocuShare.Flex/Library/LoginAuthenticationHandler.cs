/*
 * Adds a bearer token to every outgoing HTTP request. The token comes from posting the user name
 * and password as a form to the login endpoint. The first request triggers sign-in, and the token
 * read from the XML response is kept in a field, so later requests reuse it without signing in
 * again. A refused sign-in reaches the caller of the request as an ApiException with status
 * Unauthorized.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using PriraTor.Connectors.DocuShare.Flex.Library.Exceptions;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.DocuShare.Flex.Library
{
    /// <summary>
    /// Signs in to the server with a user name and password (POST login) on the first request and
    /// sends the session token it gets back with every request.
    /// </summary>
    public class LoginAuthenticationHandler : DelegatingHandler
    {
        private readonly Uri _loginUri;
        private readonly IContextBase _context;
        private readonly string _username;
        private readonly string _password;
        /// <summary>
        /// Null until a sign-in response supplies a token element; while it stays null, each
        /// request posts the login form again first.
        /// </summary>
        private string _token;

        public LoginAuthenticationHandler(Uri service_url, IContextBase context, string username, string password)
            : base(new HttpClientHandler())
        {
            _loginUri = new Uri(FlexClient.BaseUri(service_url), "login");
            _context = context;
            _username = username;
            _password = password;
        }

        /// <summary>
        /// Signs in unless already signed in; returns null, or the server's reason for refusing.
        /// </summary>
        public async Task<string> LoginAsync()
        {
            if (_token != null)
            {
                return null;
            }

            var request = new HttpRequestMessage(HttpMethod.Post, _loginUri)
            {
                Content = new FormUrlEncodedContent(new Dictionary<string, string> { ["username"] = _username, ["password"] = _password })
            };

            // Calls the base handler directly, so the login request skips this class's override:
            // it gets no bearer header and does not loop back into sign-in. Passing
            // CancellationToken.None means a caller's cancellation does not stop sign-in.
            using (var response = await base.SendAsync(request, CancellationToken.None).ConfigureAwait(false))
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    return FlexClient.ErrorText(response, body);
                }

                // A body that is not XML makes Parse throw out of the request, and a missing token
                // element leaves _token null.
                _token = XElement.Parse(body).Element("token")?.Value;
                _context.LogDebugMessage(LogLevel.Debug, "Signed in to DocuShare Flex as " + _username);
                return null;
            }
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
        {
            var error = await LoginAsync().ConfigureAwait(false);
            if (error != null)
            {
                throw new ApiException(HttpStatusCode.Unauthorized, error, null);
            }

            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _token);
            return await base.SendAsync(request, cancellation_token).ConfigureAwait(false);
        }
    }
}
