using System;

namespace PriraTor.Connectors.VelviNix.Ecm.Authentication
{
    /// <summary>
    /// The OAuth 2 endpoints of a server, below its address: "&lt;server&gt;/oauth/authorize" and "&lt;server&gt;/oauth/token".
    /// </summary>
    public class OAuthEndpoints
    {
        public OAuthEndpoints(string server)
        {
            var server_uri = new Uri(server.TrimEnd('/') + "/");
            Authorization = new Uri(server_uri, "oauth/authorize");
            Token = new Uri(server_uri, "oauth/token");
        }

        public Uri Authorization { get; }

        public Uri Token { get; }
    }
}
