/*
 * Maps the display names of the three supported OAuth2 grant types to OAuth2GrantTypes values, and
 * lists those names.
 */
using System;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Authentication;

/// <summary>
/// Special type to avoid hardcoding string literals.
/// </summary>
internal static class GrantTypeNames
{
    /// <summary>
    /// Matching is exact and case-sensitive against the constants below. Null or any other text,
    /// such as "implicit", throws ArgumentException.
    /// </summary>
    public static OAuth2GrantTypes Parse(string input)
    {
        return input switch
        {
            AuthorizationCode => OAuth2GrantTypes.AuthorizationCode,
            ClientCredentials => OAuth2GrantTypes.ClientCredentials,
            Implicit => OAuth2GrantTypes.Implicit,
            _ => throw new ArgumentException($"Unexpected grant type: '{input}'")
        };
    }

    public const string AuthorizationCode = "Authorization Code";
    public const string ClientCredentials = "Client Credentials";
    public const string Implicit = "Implicit";

    /// <summary>
    /// Builds a new array on each access, so a caller that changes it doesn't affect later calls.
    /// </summary>
    public static string[] All => new[]
    {
        AuthorizationCode,
        ClientCredentials,
        Implicit
    };
}
