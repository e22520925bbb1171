/*
 * Chooses how a connection authenticates; an unset ConnectionOptions.AuthenticationType reads as
 * None, value 0.
 */
namespace PriraTor.Connectors.PriraTorServer.Authentication;

public enum AuthenticationTypes
{
    None,
    ApiKey,
    OpenIdConnect,
}
