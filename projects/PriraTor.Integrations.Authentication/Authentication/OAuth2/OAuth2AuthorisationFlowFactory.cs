namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Makes the flow of an options' grant, talking to its token endpoint.</summary>
public class OAuth2AuthorisationFlowFactory
{
    readonly IOAuth2TokenEndpointClientFactory _tokenEndpointClientFactory;

    public OAuth2AuthorisationFlowFactory(IOAuth2TokenEndpointClientFactory token_endpoint_client_factory)
    {
        _tokenEndpointClientFactory = token_endpoint_client_factory;
    }

    public OAuth2AuthorisationFlow Create(OAuth2AuthenticationOptions options)
    {
        return new OAuth2AuthorisationFlow(options, _tokenEndpointClientFactory.Create(options));
    }
}
