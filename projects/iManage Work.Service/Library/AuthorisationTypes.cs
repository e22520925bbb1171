/*
 * Translates the two authorisation type names into the SDK's GrantTypes values. The array holds
 * the accepted strings, with authorization code listed first.
 */
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.iManageWork.Library
{
    public static class AuthorisationTypes
    {

        public const string IMPLICIT = "Implicit";
        public const string AUTHORIZATION_CODE = "Authorization Code";

        public static readonly string[] AUTHORISATION_TYPES = new string[]
        {
            AUTHORIZATION_CODE, IMPLICIT,

        };


        /// <summary>
        /// The match is exact and case-sensitive, and the key text is "Authorization Code" with a
        /// space. Any other input, null included, throws.
        /// </summary>
        public static GrantTypes Parse(string authorisation_type)
        {
            switch (authorisation_type)
            {
                case AUTHORIZATION_CODE:
                    return GrantTypes.AuthorizationCode;
                case IMPLICIT:
                    return GrantTypes.Implicit;
                default:
                    throw new System.Exception($"Authorisation Type '{authorisation_type}' is not valid");
            }
        }
    }
}
