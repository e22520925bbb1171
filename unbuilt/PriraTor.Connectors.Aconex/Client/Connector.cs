using System;
using PriraTor.Connectors.Aconex.Http;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using UploadProvider = PriraTor.Connectors.Aconex.Client.Actions.UploadProvider;

namespace PriraTor.Connectors.Aconex.Client
{
    public class Connector : IConnector
    {
        
        /// <summary>
        /// These keys name the stored settings and are used both to define them and to read them
        /// back. Renaming a key breaks the lookup of values that were saved under the old name.
        /// </summary>
        const string SERVICE_URL = "ServiceBaseUrl";
        const string USERNAME = "Username";
        const string PASSWORD = "Password";
        const string PROXY_ADDRESS = "ProxyAddress";
        const string PROXY_DOMAIN = "ProxyDomain";
        const string PROXY_USERNAME = "ProxyUsername";
        const string PROXY_PASSWORD = "ProxyPassword";


        /// <summary>
        /// Gets the unique connector ID this should never change once released
        /// </summary>
        public string Id { get; } = "Aconex";

        /// <summary>
        /// Gets the display name.
        /// The name displayed in the operator console against scanning profiles
        /// This may change between versions
        /// </summary>
        public string DisplayName { get; } = "Aconex";

        /// <summary>
        /// Gets the description.
        /// Use this to give a more detailed description of your connector. This is shown in desginer and operator console when clicking on the ? icon
        /// </summary>
        public string Description { get; } = "Aconex Connector";

        /// <summary>
        /// Gets the documentation path
        /// </summary>
        public string DocumentationPath { get;  }

        /// <summary>
        /// should register the action providers capabilities
        /// </summary>
        /// <param name="context">The contextual information for registering processes</param>
        /// <param name="actions">An instance of the connection actions provided for the connector to register each capability in turn</param>
        public void RegisterActions(IContext context, IConnectorActions actions)
        {
            // The factories capture this connector so that each provider can reach
            // CreateHttpClient through it.
            actions.RegsiterType<IKfiBrowse, Actions.KfiBrowseProvider>(() => new Actions.KfiBrowseProvider(this));
            actions.RegsiterType<IUploadDocument, UploadProvider>(() => new UploadProvider(this));
        }

        /// <summary>
        /// THis method will be called when the connector is first created and evetery time the connector is edited by the user, 
        /// so use this compute any dynamic values needed for for default value in setting definitions used by the connection_settings
        /// </summary>
        /// <param name="context"></param>
        /// <param name="connection_settings"></param>
        /// <returns></returns>
        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVICE_URL, "Service URL", "Enter the URL of the Aconex server to connect to (must be https)");
            connection_settings.AddTextSetting(USERNAME, USERNAME, "Enter the username to connect as (must be authorised for API access)");
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password of the user");

            connection_settings.AddTextSetting(PROXY_ADDRESS, "Proxy URL", "Enter the URL of the proxy server to connect to, or leave blank if not required");
            connection_settings.AddTextSetting(PROXY_DOMAIN, "Proxy Domain", "Enter a domain name for the proxy request");
            connection_settings.AddTextSetting(PROXY_USERNAME, "Proxy Username", "Enter a username for the proxy server request, or leave blank for default credentials");
            connection_settings.AddPasswordSetting(PROXY_PASSWORD, "Proxy Password", "Enter a password for the proxy server request");
            return true;
        }

        /// <summary>
        /// This Connectors Load Function should be used for any connections that need to be made to a backend service.  
        /// The Unload equivilent allows for closing the connection to these services and should always be implmented.
        /// If your connection requires session in/out, then the session in call should be here if possible, session out falls to Unload.
        /// 
        /// This connector does not support sessions
        /// </summary>
        /// <param name="context">The contextual information required by the function will be present here</param>
        public ActionResult Load(IContext context)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// This Connectors Unload Function should be used for any conenctions that need to be made to a backend service
        /// </summary>
        /// <param name="context">The contextual information required by the function will be present here</param>
        public ActionResult Unload(IContext context)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// This Connectors Heartbeat Function for network retry/health purposes.
        /// </summary>
        /// <param name="context">The contextual information required by the function will be present here</param>
        public ActionResult Heartbeat(IContext context)
        {
            // Just succeed if we don't need a connection
            return ActionResult.Success;
        }

        /// <summary>
        /// This builds an authenticated client from the connection settings. It returns false, with
        /// http_client left null, when validation fails or an exception occurs before the client
        /// exists. Each failure is logged both to the debug log and to the user. If an exception
        /// happens after the client is constructed, for example from a bad proxy URL, false is
        /// returned but http_client is already assigned, so callers must test the return value
        /// rather than the out parameter.
        /// </summary>
        internal bool CreateHttpClient(IContext context, ISettings connection_settings, out AconexHttpClient http_client)
        {
            http_client = null;
            try
            {
                var service_url_value = connection_settings[SERVICE_URL].Value;

                // Username and password pass through placeholder replacement and are validated
                // after it, so a placeholder that resolves to an empty string fails the blank
                // check. Only the password includes secure placeholders. The service URL and the
                // proxy settings are used exactly as entered.
                var username_value = context.ReplacePlaceholders(connection_settings[USERNAME].Value);
                var password_value = context.ReplacePlaceholders(connection_settings[PASSWORD].Value, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true });

                if (string.IsNullOrEmpty(service_url_value))
                {
                    context.LogDebugMessage(LogLevel.Error, "Service URL must not be blank");
                    context.LogUserErrorMessage("Service URL must not be blank");
                    return false;
                }

                if (string.IsNullOrEmpty(username_value))
                {
                    context.LogDebugMessage(LogLevel.Error, "Username must not be blank");
                    context.LogUserErrorMessage("Username must not be blank");
                    return false;
                }

                if (string.IsNullOrEmpty(password_value))
                {
                    context.LogDebugMessage(LogLevel.Error, "Password must not be blank");
                    context.LogUserErrorMessage("Password must not be blank");
                    return false;
                }

                var service_url = new Uri(service_url_value.TrimEnd('/') + "/api/");

                // The scheme is checked only after the Uri is built, so a malformed URL fails in
                // the constructor first. Any scheme other than https is refused before a client is
                // created, so http_client stays null.
                if (service_url.Scheme != Uri.UriSchemeHttps)
                {
                    context.LogDebugMessage(LogLevel.Error, "Service URL scheme " + service_url.Scheme + " is not supported, it must be " + Uri.UriSchemeHttps);
                    context.LogUserErrorMessage("Service URL scheme " + service_url.Scheme + " is not supported, it must be " + Uri.UriSchemeHttps);
                    return false;
                }

                var default_user_credentials = new UserCredentials(username_value, password_value);

                http_client = new AconexHttpClient(service_url, context, default_user_credentials);

                // The proxy is optional. The remaining proxy settings are read only when an
                // address is given, so they have no effect while the address is blank.
                if (!string.IsNullOrEmpty(connection_settings[PROXY_ADDRESS].Value))
                {
                    var proxy_address_value = connection_settings[PROXY_ADDRESS].Value;

                    var proxy_domain_value = connection_settings[PROXY_DOMAIN].Value;
                    var proxy_username_value = connection_settings[PROXY_USERNAME].Value;
                    var proxy_password_value = connection_settings[PROXY_PASSWORD].Value;

                    http_client.ProxyAddress = new Uri(proxy_address_value);

                    // Proxy credentials are set only when a proxy username is given. A blank
                    // password or domain is passed through as it is. Without a username, no
                    // credentials are assigned to the client.
                    if (!string.IsNullOrEmpty(proxy_username_value))
                    {
                        http_client.ProxyCredentials = new System.Net.NetworkCredential(proxy_username_value, proxy_password_value, proxy_domain_value);
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // Exceptions are logged at Information level, and the user sees only the exception
                // message, prefixed with "Connection Error".
                context.LogException(LogLevel.Information, e, false);
                context.LogUserErrorMessage("Connection Error - " + e.Message);

                return false;
            }
        }
    }
}
