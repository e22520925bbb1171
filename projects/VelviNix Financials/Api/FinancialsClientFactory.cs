using System;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.MessageHandlers;

namespace PriraTor.Connectors.VelviNix.Financials.Api
{
    /// <summary>
    /// The REST client of a server, signed in by the given handler.
    /// </summary>
    internal static class FinancialsClientFactory
    {
        public static Uri ServerUrl(string url) => new Uri(url.EndsWith("/") ? url : url + "/");

        public static IFinancialsClient Create(string server_url, AuthenticationHandler authentication) => new FinancialsClient(ServerUrl(server_url), authentication);
    }
}
