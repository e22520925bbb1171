/*
 * Holds the API key read by the API-key handler, plus a factory whose Create returns null, so it
 * yields no authentication handler.
 */
namespace PriraTor.Connectors.PriraTorServer.Authentication;

using System.Net.Http;

using Microsoft.Extensions.Logging;

internal record ApiKeyAuthenticationOptions : IAuthenticationOptions
{
    public string ApiKey { get; set; }
}

internal class NullAuthenticationHandlerFactory : IAuthenticationHandlerFactory
{
    public DelegatingHandler Create()
    {
        return null;
    }
}
