using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Authentication
{
    /// <summary>
    /// The handler of connections that do not use OAuth: there is no token.
    /// </summary>
    public class NullOAuthAuthenticationHandler : IOAuthAuthenticationHandler
    {
        public string GetAccessToken()
        {
            return null;
        }
    }
}
