/*
 * Turns connection settings into ConnectionOptions, then options into an EcmHttpClient.
 * ReadOptions takes a lookup from setting id to text, so any settings store can feed it.
 * CreateClient picks credentials by the options' type, and exceptions from either step reach the
 * caller.
 */
using System.Net;
using System.Net.Http;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Authentication;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>
    /// The connection settings both halves share, and the ECM API client they make: Basic or Windows credentials,
    /// the signed-in Windows user, or an OpenID Connect bearer token from the handler given.
    /// </summary>
    internal static class EcmConnection
    {
        /// <summary>
        /// Ids of the connection settings; the same strings name the settings the connector defines
        /// and the keys ReadOptions reads.
        /// </summary>
        public const string SERVER_URL = "ServerUrl";
        public const string AUTHENTICATION_TYPE = "AuthenticationType";
        public const string USERNAME = "Username";
        public const string PASSWORD = "Password";
        public const string DOMAIN = "Domain";
        public const string IGNORE_SSL_CERTIFICATE_ERRORS = "IgnoreSslCertificateErrors";
        public const string GRANT_TYPE = "GrantType";
        public const string AUTHORISATION_ENDPOINT = "AuthorisationEndpoint";
        public const string TOKEN_ENDPOINT = "TokenEndpoint";
        public const string CLIENT_ID = "ClientId";
        public const string CLIENT_SECRET = "ClientSecret";
        public const string REDIRECT_URI = "RedirectUri";

        /// <summary>The connection's options from its settings' values (by id; null or empty when unset).</summary>
        public static ConnectionOptions ReadOptions(Func<string, string> setting)
        {
            // An unset or empty type falls back to Basic; any other text goes to
            // AuthenticationTypeNames.Parse.
            var type = string.IsNullOrEmpty(setting(AUTHENTICATION_TYPE)) ? AuthenticationTypes.Basic : AuthenticationTypeNames.Parse(setting(AUTHENTICATION_TYPE));
            // Types with no case here leave the options null, which CreateClient treats as the
            // signed-in Windows user.
            IAuthenticationOptions authentication = type switch
            {
                AuthenticationTypes.Basic => new BasicAuthenticationOptions { Username = setting(USERNAME), Password = setting(PASSWORD) },
                AuthenticationTypes.Windows => new WindowsAuthenticationOptions { Domain = setting(DOMAIN), Username = setting(USERNAME), Password = setting(PASSWORD) },
                AuthenticationTypes.OpenIdConnect => new OidcAuthenticationOptions
                {
                    GrantType = GrantTypeNames.Parse(setting(GRANT_TYPE)),
                    AuthorisationEndpoint = string.IsNullOrEmpty(setting(AUTHORISATION_ENDPOINT)) ? null : new Uri(setting(AUTHORISATION_ENDPOINT)),
                    TokenEndpoint = string.IsNullOrEmpty(setting(TOKEN_ENDPOINT)) ? null : new Uri(setting(TOKEN_ENDPOINT)),
                    ClientId = setting(CLIENT_ID), ClientSecret = setting(CLIENT_SECRET), Username = setting(USERNAME), Password = setting(PASSWORD),
                    RedirectUri = setting(REDIRECT_URI), IgnoreSslCertificateErrors = setting(IGNORE_SSL_CERTIFICATE_ERRORS) == "true"
                },
                _ => null
            };
            return new ConnectionOptions
            {
                ServerUrl = new Uri(setting(SERVER_URL).TrimEnd('/') + "/"),
                AuthenticationType = type,
                AuthenticationOptions = authentication,
                IgnoreSslCertificateErrors = setting(IGNORE_SSL_CERTIFICATE_ERRORS) == "true"
            };
        }

        public static EcmHttpClient CreateClient(ConnectionOptions options, IOAuthAuthenticationHandler oauth)
        {
            // Each client gets its own handler; when certificate errors are to be ignored, the
            // callback accepts every server certificate.
            var handler = new HttpClientHandler();
            if (options.IgnoreSslCertificateErrors)
                handler.ServerCertificateCustomValidationCallback = (message, certificate, chain, errors) => true;
            // Basic sends the user name and password through the client, while Windows sets them
            // on the handler and passes none to the client.
            switch (options.AuthenticationOptions)
            {
                case BasicAuthenticationOptions basic:
                    return new EcmHttpClient(options.ServerUrl, handler, basic.Username, basic.Password);
                case WindowsAuthenticationOptions windows:
                    handler.Credentials = new NetworkCredential(windows.Username, windows.Password, windows.Domain);
                    return new EcmHttpClient(options.ServerUrl, handler, null, null);
                case OidcAuthenticationOptions _:
                    return new EcmHttpClient(options.ServerUrl, handler, oauth);
                default:
                    // Null options, from a type with no case in ReadOptions, end up here: the
                    // handler signs in as the current Windows user.
                    handler.UseDefaultCredentials = true;
                    return new EcmHttpClient(options.ServerUrl, handler, null, null);
            }
        }
    }
}
