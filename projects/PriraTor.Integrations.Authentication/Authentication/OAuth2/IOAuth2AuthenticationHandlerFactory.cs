/*
 * Makes an authentication handler for one set of OAuth 2 options.
 */
namespace PriraTor.Integrations.Authentication.OAuth2;

public interface IOAuth2AuthenticationHandlerFactory
{
    IOAuth2AuthenticationHandler Create(OAuth2AuthenticationOptions options);
}
