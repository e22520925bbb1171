/*
 * Builds the sign-in manager of a source by pairing a new flow for its options with a token
 * service. That service comes from a newly created token manager service and is scoped to the
 * source.
 */
using PriraTor.Integrations.TokenServices;

namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Makes the sign-in manager of a source; its token is kept for (source_name, source_id).</summary>
public class OAuth2SignInManagerFactory
{
    readonly OAuth2AuthorisationFlowFactory _flowFactory;
    readonly TokenManagerServiceFactory _tokenManagerServiceFactory;

    public OAuth2SignInManagerFactory(OAuth2AuthorisationFlowFactory flow_factory, TokenManagerServiceFactory token_manager_service_factory)
    {
        _flowFactory = flow_factory;
        _tokenManagerServiceFactory = token_manager_service_factory;
    }

    public OAuth2SignInManager Create(string source_id, string source_name, OAuth2AuthenticationOptions authentication_options)
    {
        // The source name goes in as requesting_user and the source id as integration_id, so
        // together they select which stored token the manager reads, writes and deletes.
        var token_service = _tokenManagerServiceFactory.Create().GetToken(requesting_user: source_name, integration_id: source_id);
        return new OAuth2SignInManager(_flowFactory.Create(authentication_options), token_service);
    }
}
