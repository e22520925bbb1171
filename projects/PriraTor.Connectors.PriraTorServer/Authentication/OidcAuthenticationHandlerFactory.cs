/*
 * Builds a new OIDC handler on each Create call. Each one wraps the OAuth2 authentication handler
 * that the injected factory creates from the stored options.
 */
namespace PriraTor.Connectors.PriraTorServer.Authentication;

using PriraTor.Integrations.Authentication.OAuth2;

using System.Net.Http;

public class OidcAuthenticationHandlerFactory : IAuthenticationHandlerFactory
{
    private readonly OAuth2AuthenticationOptions _options;
    private readonly IOAuth2AuthenticationHandlerFactory _authenticationHandlerFactory;

    public OidcAuthenticationHandlerFactory(IOAuth2AuthenticationHandlerFactory authentication_handler_factory, OAuth2AuthenticationOptions options)
    {
        _authenticationHandlerFactory = authentication_handler_factory;
        _options = options;
    }

    public DelegatingHandler Create()
    {
        return new OidcAuthenticationHandler(_authenticationHandlerFactory.Create(_options));
    }
}
