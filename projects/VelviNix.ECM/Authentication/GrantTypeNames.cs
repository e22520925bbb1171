using System;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.VelviNix.Ecm.Authentication
{
    /// <summary>
    /// The grant types the Grant Type setting offers, by the names it stores.
    /// </summary>
    public static class GrantTypeNames
    {
        public const string AuthorizationCode = "Authorization Code";
        public const string ClientCredentials = "Client Credentials";

        /// <summary>
        /// Matching is exact; anything else, including null, throws ArgumentException.
        /// </summary>
        public static OAuth2GrantTypes Parse(string input)
        {
            switch (input)
            {
                case AuthorizationCode:
                    return OAuth2GrantTypes.AuthorizationCode;
                case ClientCredentials:
                    return OAuth2GrantTypes.ClientCredentials;
                default:
                    throw new ArgumentException($"Unexpected grant type: '{input}'");
            }
        }

        public static string[] All => new[] { AuthorizationCode, ClientCredentials };
    }
}
