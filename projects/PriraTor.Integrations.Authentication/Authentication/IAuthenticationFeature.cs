using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Integrations.Authentication;

/// <summary>A client connector that signs in with OAuth 2 through the host.</summary>
public interface IAuthenticationFeature
{
    /// <summary>How to sign in with these connection settings; null when they need no OAuth 2 sign-in.</summary>
    OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings);
}
