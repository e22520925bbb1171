/*
 * Returns ImplicitProvider for the Implicit grant and AuthorizationCodeProvider for any other
 * grant type.
 */
namespace PriraTor.Connectors.Sdk.OAuth;

public static class AuthorizationProviderFactory
{
    public static IAuthorizationProvider Create(GrantTypes grant_type, AuthorizationServer server)
    {
        return grant_type == GrantTypes.Implicit ? new ImplicitProvider(server) : new AuthorizationCodeProvider(server);
    }
}
