/*
 * Maps grant type display names to OAuth2GrantTypes, and lists the names offered in the settings
 * list.
 */
using PriraTor.Integrations.Authentication.OAuth2;
using System;

namespace PriraTor.Connectors.PriraTorServer.Client;

public static class GrantTypeNames
{
    public const string ClientCredentials = "Client Credentials";

    public static OAuth2GrantTypes Parse(string input)
    {
        // The match is exact and case-sensitive, so "client credentials" throws ArgumentException.
        switch (input)
        {
            case ClientCredentials:
                return OAuth2GrantTypes.ClientCredentials;
            default:
                throw new ArgumentException("Unexpected grant type: '" + input + "'");
        }
    }

    /// <summary>
    /// Each read returns a new array, so callers cannot alter the shared list.
    /// </summary>
    public static string[] All => new string[]
    {
        ClientCredentials,
    };
}
