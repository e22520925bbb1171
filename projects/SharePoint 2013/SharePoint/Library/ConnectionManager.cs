/*
 * Hands the factory's OAuth handler to the settings and wraps the logger in a context whose
 * GetService yields default for every type. It then checks the connection by opening one client
 * context for the site and disposing it at once. The catch walks the whole InnerException chain,
 * so a 401 nested at any depth still maps to NotAuthorised.
 */
using System;
using System.Net;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint.Library
{
    /// <summary>
    /// Creates a SharePointClient and opens the site once, so wrong settings or credentials fail here: a refused
    /// sign-in as a ConnectionException with NotAuthorised.
    /// </summary>
    public static class ConnectionManager
    {
        public static SharePointClient Create(ILogger logger, ConnectionSettings connection_settings, ClientContextFactory client_context_factory)
        {
            connection_settings.OAuthSession = client_context_factory.AuthenticationHandler;
            var client = new SharePointClient(connection_settings, new LoggerContext(logger));
            try
            {
                client.GetClientContext(connection_settings.SiteUrl, out _).Dispose();
            }
            catch (Exception ex)
            {
                // Example: an outer exception that wraps a WebException whose response is 401
                // matches on the second pass, and ex stays attached as the inner exception.
                for (var inner = ex; inner != null; inner = inner.InnerException)
                {
                    if (inner is WebException { Response: HttpWebResponse { StatusCode: HttpStatusCode.Unauthorized } })
                        throw new ConnectionException(StatusCodes.NotAuthorised, inner.Message, ex);
                }
                // A bare throw keeps the original stack trace for failures other than 401.
                throw;
            }
            return client;
        }

        private class LoggerContext : IContextBase
        {
            public LoggerContext(ILogger logger)
            {
                Logger = logger;
            }

            public ILogger Logger { get; }

            public T GetService<T>() => default;
        }
    }
}
