/*
 * Maps fixed display labels to OAuth2GrantTypes values and lists those labels for choosing a
 * grant.
 */
using System;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication;

public static class GrantTypeNames
{
    public const string AuthorizationCode = "Authorization Code";
    public const string ClientCredentials = "Client Credentials";
    public const string PasswordCredentials = "Password Credentials";
    public const string TokenExchange = "Token Exchange";
    
    /// <summary>
    /// Exact, case-sensitive match; "Client credentials" with a lower-case c throws
    /// ArgumentException quoting the input.
    /// </summary>
    public static OAuth2GrantTypes Parse(string input)
    {
        return input switch
        {
            AuthorizationCode => OAuth2GrantTypes.AuthorizationCode,
            ClientCredentials => OAuth2GrantTypes.ClientCredentials,
            PasswordCredentials => OAuth2GrantTypes.PasswordCredentials,
            TokenExchange => OAuth2GrantTypes.TokenExchange,
            _ => throw new ArgumentException("Unexpected grant type: '" + input + "'")
        };
    }

    /// <summary>
    /// A new array on every read, ordered as the constants; changing it affects no later read.
    /// </summary>
    public static string[] All => new[] { AuthorizationCode, ClientCredentials, PasswordCredentials, TokenExchange };
}
