/*
 * Maps the display strings for authentication types to AuthenticationTypes. Parse needs an exact,
 * case-sensitive match and throws ArgumentException for any other string, including an empty one.
 * All lists the three strings in the order None, API Key, OpenID Connect.
 */
using PriraTor.Connectors.PriraTorServer.Authentication;

namespace PriraTor.Connectors.PriraTorServer.Client;

public static class AuthenticationTypeNames
{
    public const string None = "None";
    public const string ApiKey = "API Key";
    public const string OpenIdConnect = "OpenID Connect";

    public static AuthenticationTypes Parse(string input)
    {
        return input switch
        {
            None => AuthenticationTypes.None,
            ApiKey => AuthenticationTypes.ApiKey,
            OpenIdConnect => AuthenticationTypes.OpenIdConnect,
            _ => throw new ArgumentException($"Unexpected authentication type: '{input}'")
        };
    }

    public static string[] All => [None, ApiKey, OpenIdConnect];
}
