using Microsoft.Extensions.Logging;
using PriraTor.Connectors.SharePoint.Authentication;

namespace PriraTor.Connectors.SharePoint.Library
{
    /// <summary>
    /// What a connection's client contexts are built with: the logger and the OAuth handler (a null handler for other
    /// sign-in methods).
    /// </summary>
    public class ClientContextFactory
    {
        public ClientContextFactory(ILogger logger, IOAuthAuthenticationHandler authentication_handler)
        {
            Logger = logger;
            AuthenticationHandler = authentication_handler;
        }

        public ILogger Logger { get; }
        public IOAuthAuthenticationHandler AuthenticationHandler { get; }
    }
}
