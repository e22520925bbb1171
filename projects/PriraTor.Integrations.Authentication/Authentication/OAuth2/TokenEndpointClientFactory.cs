namespace PriraTor.Integrations.Authentication.OAuth2;

/// <summary>Makes HTTP clients of the options' token endpoint.</summary>
public class TokenEndpointClientFactory : IOAuth2TokenEndpointClientFactory
{
    public IOAuth2TokenEndpointClient Create(OAuth2AuthenticationOptions options) => new TokenEndpointClient(options);
}
