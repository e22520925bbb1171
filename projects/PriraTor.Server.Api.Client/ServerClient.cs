using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace PriraTor.Server.Api.Client;

/// <summary>
/// The route server's own calls (api/version).
/// </summary>
public class ServerClient : ApiClientBase
{
    public ServerClient(Uri base_address, HttpMessageHandler handler, ILogger logger)
        : base(base_address, handler, logger)
    {
    }

    /// <summary>The server's build version, as the text it answers.</summary>
    public async Task<string> GetVersionAsync(CancellationToken cancellation_token = default)
    {
        using var response = await SendAsync(HttpMethod.Get, "api/version", null, cancellation_token).ConfigureAwait(false);
        return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
    }
}
