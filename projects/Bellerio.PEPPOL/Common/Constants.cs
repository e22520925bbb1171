/*
 * Relative OAuth login and token paths, plus the single scope requested.
 */
namespace PriraTor.Connectors.Bellerio.PEPPOL.Common
{
    public static class Constants
    {
        public const string AUTHORISATION_PATH = "oauth2/login";

        public const string TOKEN_PATH = "oauth2/token";

        public static readonly string[] SCOPE = { "global" };
    }
}
