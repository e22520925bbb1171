/*
 * Each call to Create produces a new API-key handler, and every handler shares the single options
 * instance the factory holds.
 */
namespace PriraTor.Connectors.PriraTorServer.Authentication;

using System.Net.Http;

internal class ApiKeyAuthenticationHandlerFactory : IAuthenticationHandlerFactory
{
    private readonly ApiKeyAuthenticationOptions _options;

    public ApiKeyAuthenticationHandlerFactory(ApiKeyAuthenticationOptions options)
    {
        _options = options;
    }

    public DelegatingHandler Create()
    {
        return new ApiKeyAuthenticationHandler(_options);
    }
}
