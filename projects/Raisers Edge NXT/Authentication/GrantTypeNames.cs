/*
 * Maps the display labels for OAuth2 grant types to the OAuth2GrantTypes enum, and All lists
 * exactly the labels that Parse accepts.
 */
using System;
using PriraTor.Integrations.Authentication.OAuth2;

namespace PriraTor.Connectors.RaisersEdgeNxt.Authentication
{
    public static class GrantTypeNames
    {
        public const string AuthorizationCode = "Authorization Code";
        public const string Implicit          = "Implicit";

        /// <summary>
        /// Matching is exact and case-sensitive. Any other text, including null, falls to the
        /// default branch and throws an ArgumentException that quotes the input.
        /// </summary>
        public static OAuth2GrantTypes Parse(string input)
        {
            switch (input)
            {
                case AuthorizationCode:
                    return OAuth2GrantTypes.AuthorizationCode;
                case Implicit:
                    return OAuth2GrantTypes.Implicit;

                default:
                    throw new ArgumentException($"Unexpected grant type: '{input}'");
            }
        }

        /// <summary>
        /// Builds a new array on each access, so a caller that changes it affects no other caller.
        /// </summary>
        public static string[] All => new[]
        {
            AuthorizationCode,
            Implicit
        };
    }
}
