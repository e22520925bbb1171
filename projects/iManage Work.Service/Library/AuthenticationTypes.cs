/*
 * Maps the two authentication type names onto the Options enum. AUTHENTICATION_TYPES lists the
 * accepted strings, and Parse turns one of them back into an Options value.
 */
namespace PriraTor.Connectors.iManageWork.Library
{
    public static class AuthenticationTypes
    {

        public const string LOGIN = "Login";
        public const string OAUTH = "OAuth";

        public static readonly string [] AUTHENTICATION_TYPES = new string []
        {
            LOGIN, OAUTH,

        };

        public enum Options
        {
            Login,
            OAuth
        }

        /// <summary>
        /// The match is exact and case-sensitive, so "login" or null throws instead of falling back
        /// to a default.
        /// </summary>
        public static Options Parse(string authentication_type)
        {
            switch (authentication_type)
            {
                case LOGIN:
                    return Options.Login;
                case OAUTH:
                    return Options.OAuth;
                default:
                    throw new System.Exception($"Authentication Type '{authentication_type}' is not valid");
            }
        }
    }
}
