/*
 * Puts an "Authorization: Bearer <token>" header on each HTTP request the CMIS session hands it; a
 * connection of any other type is left unchanged.
 */
using System.Net;
using DotCMIS.Binding;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// Signs the session's requests with an OAuth access token.
    /// </summary>
    internal class BearerAuthenticationProvider : IAuthenticationProvider
    {
        /// <summary>
        /// Held exactly as given and sent on every request of the session.
        /// </summary>
        private readonly string _accessToken;

        public BearerAuthenticationProvider(string access_token)
        {
            _accessToken = access_token;
        }

        public void Authenticate(object connection)
        {
            if (connection is HttpWebRequest request)
            {
                request.Headers[HttpRequestHeader.Authorization] = "Bearer " + _accessToken;
            }
        }
    }
}
