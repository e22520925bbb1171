using System;

namespace PriraTor.Connectors.Dropbox
{
    /// <summary>
    /// The connector's inbuilt Dropbox app registration and the Dropbox OAuth 2 endpoints.
    /// </summary>
    internal static class DropboxConstants
    {
        // The inbuilt app's key and secret are not in the tree.
        public const string CLIENT_ID = "";
        public const string CLIENT_SECRET = "";
        public const string REDIRECT_URL = "http://localhost/";

        /// <summary>
        /// The environment variable DROPBOX_SERVER_URL, when set, takes the place of the Dropbox hosts (a stand-in server).
        /// </summary>
        private static string Server(string dropbox_host)
        {
            return Environment.GetEnvironmentVariable("DROPBOX_SERVER_URL")?.TrimEnd('/') ?? dropbox_host;
        }

        public static string AUTHORISATION_ENDPOINT => Server("https://www.dropbox.com") + "/oauth2/authorize";
        public static string TOKEN_ENDPOINT => Server("https://api.dropboxapi.com") + "/oauth2/token";
    }
}
