using System;

namespace PriraTor.Connectors.Xero.Shared
{
    /// <summary>
    /// Xero's addresses; XERO_SERVER_URL (e.g. http://127.0.0.1:8097/) takes the place of their scheme and host.
    /// </summary>
    internal static class XeroServer
    {
        public static Uri Address(string address)
        {
            var server = Environment.GetEnvironmentVariable("XERO_SERVER_URL");
            return string.IsNullOrEmpty(server) ? new Uri(address) : new Uri(new Uri(server), new Uri(address).PathAndQuery);
        }
    }
}
