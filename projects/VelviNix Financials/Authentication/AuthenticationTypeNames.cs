/*
 * Maps the two accepted authentication type strings to AuthenticationTypes values and lists both
 * names in ALL.
 */
using System;

namespace PriraTor.Connectors.VelviNix.Financials.Authentication
{
    public static class AuthenticationTypeNames
    {
        public const string LOGIN = "Login";
        /// <summary>
        /// OAUTH is a const, so using it here before its declaration still stores "OAuth".
        /// </summary>
        public readonly static string[] ALL = new[] { LOGIN, OAUTH };

        public const string OAUTH = "OAuth";

        public static AuthenticationTypes Parse(string authentication_type)
        {
            switch (authentication_type)
            {
                case LOGIN: return AuthenticationTypes.Login; 
                case OAUTH: return AuthenticationTypes.OAuth;
            }

            // Matching is exact and case-sensitive, so "oauth" or null also reach this throw.
            throw new Exception($"Authentication Type '{authentication_type}' is not valid");
        }
    }
}
