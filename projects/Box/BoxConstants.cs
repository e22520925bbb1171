using System;

namespace PriraTor.Connectors.Box
{
    /// <summary>
    /// The Box root folder, the redirect of a Box app registration, the Box OAuth 2 endpoints and the delimiter of
    /// multi-select values in an upload field.
    /// </summary>
    internal static class BoxConstants
    {
        public const string ROOT_ID = "0";
        public const string REDIRECT_URL = "http://localhost/";
        public const string UPLOAD_MULTI_FIELD_DELIMITER = ";";

        /// <summary>
        /// The environment variable BOX_SERVER_URL, when set, takes the place of the Box hosts (a stand-in server); null
        /// when unset.
        /// </summary>
        public static string SERVER_URL => Environment.GetEnvironmentVariable("BOX_SERVER_URL")?.TrimEnd('/');

        public static string AUTHORISATION_ENDPOINT => (SERVER_URL ?? "https://account.box.com") + "/api/oauth2/authorize";
        public static string TOKEN_ENDPOINT => (SERVER_URL ?? "https://api.box.com") + "/oauth2/token";
    }
}
