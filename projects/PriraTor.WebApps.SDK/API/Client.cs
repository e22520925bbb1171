using System.Net.Http;
using Microsoft.Extensions.Logging;

namespace PriraTor.WebApps.API;

/// <summary>
/// Base of the WebApps API clients: one HttpClient, over the handler given or the default one.
/// </summary>
public abstract class Client
{
    protected Client(HttpMessageHandler? handler)
    {
        HttpClient = handler == null ? new HttpClient() : new HttpClient(handler);
    }

    protected HttpClient HttpClient { get; }

    protected abstract ILogger Logger { get; }
}
