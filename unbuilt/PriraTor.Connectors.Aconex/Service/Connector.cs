using System;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Aconex.Http;

namespace PriraTor.Connectors.Aconex.Service
{
    /// <summary>
    /// This class implements the connector service.
    /// Define whether a connector requires interactive authorisation to obtain an access token and define what the
    /// connection details are. Also create instances of the possible types of operational tasks.
    /// </summary>
    public class Connector : IConnector
    {
        /// <summary>
        /// Each key is used both to define a setting in SettingDefinitions and to read it back in
        /// CreateHttpClient, so renaming one changes both sides.
        /// </summary>
        private const string SERVICE_URL = "ServiceBaseUrl";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string PROXY_ADDRESS = "ProxyAddress";
        private const string PROXY_DOMAIN = "ProxyDomain";
        private const string PROXY_USERNAME = "ProxyUsername";
        private const string PROXY_PASSWORD = "ProxyPassword";

        #region IConnectorBase

        public string Id { get; } = "Aconex";

        public string DisplayName { get; } = "Aconex";

        public string Description { get; } = "Aconex Connector";

        #endregion
        #region IConnector

        /// <summary>
        /// Add instances of actions handled by the connector. For example a lookup, destination or search.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <param name="actions">Used to add connector actions to the specialised collections.</param>
        public void RegisterActions(IContext context, IConnectorActions actions)
        {
            //names and descriptions are auto loaded from attributes
             actions.RegsiterType<ILookup, Actions.ProjectLookupProvider>
                (() =>
                {
                    // Each factory builds a new provider that holds this connector, so every
                    // action can call CreateHttpClient with the settings it is given.
                    return new Actions.ProjectLookupProvider(this);
                });

            actions.RegsiterType<ILookup, Actions.SelectListLookupProvider>
                (() =>
                {
                    return new Actions.SelectListLookupProvider(this);
                });

            actions.RegsiterType<ISearch, Actions.DocumentSearchProvider>
                (() =>
                {
                    return new Actions.DocumentSearchProvider(this);
                });
            actions.RegsiterType<IUpload, Actions.UploadDocumentProvider>
                (() =>
                {
                    return new Actions.UploadDocumentProvider(this);
                });
        }

        /// <summary>
        /// Called when the service is loaded, used to create any connector level instances that cab be shared with action instances.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <returns></returns>
        public bool Load(IContext context)
        {
            return true;
        }

        /// <summary>
        /// Called when the service is stopped. Use this to free up any resources used by the connector.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        public bool Unload(IContext context)
        {
            return true;
        }

        /// <summary>
        /// Define the generic settings required to establish a connection.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <param name="connection_settings">The connection configuration properties.</param>
        /// <returns></returns>
        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            // simple text setting
            connection_settings.AddTextSetting(SERVICE_URL, "Service URL", "Enter the URL of the Aconex server to connect to (must be https)", TextBoxValidations.None, "");

            // The key constant doubles as the label shown to the user.
            connection_settings.AddTextSetting(USERNAME, USERNAME, "Enter the username to connect as (must be authorised for API access)", TextBoxValidations.None, "");

            // password setting
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password of the user", "");

            // proxy settings
            connection_settings.AddTextSetting(PROXY_ADDRESS, "Proxy URL", "Enter the URL of the proxy server to connect to, or leave blank if not required", TextBoxValidations.None, "");
            connection_settings.AddTextSetting(PROXY_DOMAIN, "Proxy Domain", "Enter a domain name for the proxy request", TextBoxValidations.None, "");
            connection_settings.AddTextSetting(PROXY_USERNAME, "Proxy Username", "Enter a username for the proxy server request, or leave blank for default credentials", TextBoxValidations.None, "");
            connection_settings.AddPasswordSetting(PROXY_PASSWORD, "Proxy Password", "Enter a password for the proxy server request", "");
            

            return true;
        }

        /// <summary>
        /// Called to determine if the current settings allow a connection to your provider. Recommeneded to use short timeouts. Status determines text that appears in connector list.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <returns></returns>
        public bool Heartbeat(IContext context)
        {
            return true;
        }

        #endregion
        #region IInteractiveAuthorisation

        /// <summary>
        /// If this returns true the user authorisation functions are called to allow a user to be authorised.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <param name="authorisation_parameters">Used to define the type of authentication required (code or implicit).</param>
        /// <returns></returns>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            // Authorisation code is the interactive type requested for this connector.
            authorisation_parameters.Type = InteractiveAuthorisationTypes.AuthorisationCode;

            return true;
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            // Settings are checked and the client built before any request. A failure status and
            // its message are passed back unchanged.
            var status = CreateHttpClient(context, connection_settings, out AconexHttpClient http_client, out string error_message);

            if (status != StatusCodes.S_OK)
            {
                return new ActionResult(status, error_message);
            }

            try
            {
                // The returned user is not used. The call only proves that the login is accepted.
                http_client.GetCurrentUser();

                return new ActionResult(StatusCodes.S_OK, null);
            }
            catch (AconexApiException ex)
            {
                // A LOGIN_FAILED code becomes E_USER_NOT_AUTHORISED, so the caller can tell bad
                // credentials from other server errors.
                if (ex.ErrorInfo.ErrorCode == "LOGIN_FAILED")
                {
                    return new ActionResult(StatusCodes.E_USER_NOT_AUTHORISED, ex.ErrorInfo.ErrorDescription);
                }

                return new ActionResult(StatusCodes.E_FAIL, ex.ErrorInfo.ErrorDescription);
            }
            catch (System.Exception ex)
            {
                // Any other failure, such as a network error, is reported as E_FAIL with the
                // exception text.
                return new ActionResult(StatusCodes.E_FAIL, ex.Message);
            }
        }

        #endregion

        internal StatusCodes CreateHttpClient(IContext context, ISettings connection_settings, out AconexHttpClient http_client, out string error_message)
        {
            // The client stays null on every failure return, so callers must check the returned
            // status before using it.
            http_client = null;

            try
            {
                string service_url = connection_settings[SERVICE_URL].Value;
                string username = connection_settings[USERNAME].Value;
                string password = connection_settings[PASSWORD].Value;
                string proxy_address = connection_settings[PROXY_ADDRESS].Value;
                string proxy_domain = connection_settings[PROXY_DOMAIN].Value;
                string proxy_username = connection_settings[PROXY_USERNAME].Value;
                string proxy_password = connection_settings[PROXY_PASSWORD].Value;

                // Checks run in order, so only the first blank required value is reported. Proxy
                // values are optional and are not checked.
                if (string.IsNullOrEmpty(service_url))
                {
                    context.LogDebugMessage(LogLevel.Information, "Service URL must not be blank");
                    error_message = "Service URL must not be blank";
                    return StatusCodes.E_FAIL;
                }
                if (string.IsNullOrEmpty(username))
                {
                    context.LogDebugMessage(LogLevel.Information, "Username must not be blank");
                    error_message = "Username must not be blank";
                    return StatusCodes.E_FAIL;
                }
                if (string.IsNullOrEmpty(password))
                {
                    context.LogDebugMessage(LogLevel.Information, "Password must not be blank");
                    error_message = "Password must not be blank";
                    return StatusCodes.E_FAIL;
                }

                // ensure trailing / for http client
                var endpoint = new Uri(service_url.TrimEnd('/') + "/api/");

                if (endpoint.Scheme != Uri.UriSchemeHttps)
                {
                    context.LogDebugMessage(LogLevel.Information, "Service URL scheme " + endpoint.Scheme + " is not supported, it must be " + Uri.UriSchemeHttps);
                    error_message = "Service URL scheme " + endpoint.Scheme + " is not supported, it must be " + Uri.UriSchemeHttps;
                    return StatusCodes.E_FAIL;
                }

                var credentials = new UserCredentials(username, password);
                 
                http_client = new AconexHttpClient(endpoint, context, credentials);

                // proxy details for connecting to the aconex server endpoint
                if (!string.IsNullOrEmpty(proxy_address))
                {
                    // The proxy is only set when an address is given. A malformed proxy address
                    // throws and becomes E_FAIL below.
                    http_client.ProxyAddress = new Uri(proxy_address);

                    // to set credentials, username required
                    if (!string.IsNullOrEmpty(proxy_username))
                    {
                        // Proxy credentials are only set when a username is given. The password
                        // and domain may be empty.
                        http_client.ProxyCredentials = new System.Net.NetworkCredential(proxy_username, proxy_password, proxy_domain);
                    }
                }

                error_message = "";
                return StatusCodes.S_OK;
            }
            catch (System.Exception ex)
            {
                // Every exception is logged and returned as E_FAIL with a "Connection Error - "
                // prefix, so a settings problem never escapes as an exception.
                context.LogException(LogLevel.Error, ex, false);
                error_message = "Connection Error - " + ex.Message;
                return StatusCodes.E_FAIL;
            }
        }
    }
}
