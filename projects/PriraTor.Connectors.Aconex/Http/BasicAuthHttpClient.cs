/*
 * Adds HTTP Basic authentication to the base client. The base client empties its header collection
 * after every request, so the Authorization header is written again in the OnAppendHeaders hook
 * just before each request goes out.
 */
using Microsoft.Extensions.Logging;
using System;

namespace PriraTor.Connectors.Aconex.Http
{
    internal class BasicAuthHttpClient : HttpClient
    {
        private readonly UserCredentials _credentials;

        public BasicAuthHttpClient( Uri base_url, ILogger logger, UserCredentials credentials )
            : base( base_url, logger )
        {
            _credentials = credentials;
        }

        public UserCredentials Credentials
        {
            get { return _credentials; }
        }

        protected override void OnAppendHeaders()
        {
            base.OnAppendHeaders();
            Headers.Set("Authorization", "Basic " + _credentials.ToBase64String());
        }

    }
}
