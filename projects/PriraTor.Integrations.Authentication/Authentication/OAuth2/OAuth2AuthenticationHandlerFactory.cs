/*
 * Builds one handler per options, each with its own flow from the flow factory. All of them share
 * the token manager and sign-in handler passed in here, so handlers whose key values match read
 * and overwrite the same stored token.
 */
namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Makes authentication handlers that keep their tokens in the token manager.</summary>
public class OAuth2AuthenticationHandlerFactory : IOAuth2AuthenticationHandlerFactory
{
    readonly OAuth2AuthorisationFlowFactory _flowFactory;
    readonly IOAuth2TokenManager _tokenManager;
    readonly IOAuth2SignInHandler _signInHandler;

    public OAuth2AuthenticationHandlerFactory(OAuth2AuthorisationFlowFactory flow_factory, IOAuth2TokenManager token_manager, IOAuth2SignInHandler sign_in_handler)
    {
        _flowFactory = flow_factory;
        _tokenManager = token_manager;
        _signInHandler = sign_in_handler;
    }

    public IOAuth2AuthenticationHandler Create(OAuth2AuthenticationOptions options)
    {
        return new OAuth2AuthenticationHandler(options, _flowFactory.Create(options), _tokenManager, _signInHandler);
    }
}
