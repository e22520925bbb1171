/*
 * Makes a token endpoint client for one set of OAuth 2 options.
 */
namespace PriraTor.Integrations.Authentication.OAuth2;

public interface IOAuth2TokenEndpointClientFactory
{
    IOAuth2TokenEndpointClient Create(OAuth2AuthenticationOptions options);
}
