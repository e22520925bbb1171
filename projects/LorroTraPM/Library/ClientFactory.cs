/*
 * Hands out LorroTra clients that all share one HttpClient, made on the first request and disposed
 * by Unload. The lock keeps a concurrent CreateClient and Unload from creating two instances or
 * handing one out mid-dispose.
 */
using System.Net.Http;

namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Library
{
    /// <summary>
    /// Makes the LorroTra clients; they share one HTTP connection pool until the connector is unloaded.
    /// </summary>
    public static class ClientFactory
    {
        private static readonly object _sync = new object();
        private static HttpClient _http;

        public static ILorroTraClient CreateClient(LogAdapter log, string base_folder)
        {
            lock (_sync)
            {
                if (_http == null)
                {
                    log.Info($"Creating the LorroTra client factory in {base_folder}");
                    _http = new HttpClient();
                }
                return new LorroTraClient(_http, log);
            }
        }

        public static void Unload(LogAdapter log)
        {
            lock (_sync)
            {
                if (_http != null)
                {
                    log.Info("Releasing the LorroTra client factory");
                    _http.Dispose();
                    // Nulling the field lets the next CreateClient build a new instance instead of
                    // returning the disposed one.
                    _http = null;
                }
            }
        }
    }
}
