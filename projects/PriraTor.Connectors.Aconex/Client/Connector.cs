/*
 * Connects the host's connector SDK to an Aconex server. It declares the connection settings,
 * registers browse and upload action providers that each receive this connector, and builds an
 * AconexHttpClient from the stored settings. CreateClient does the validation and construction,
 * catches every exception, and reports failure as a tuple rather than throwing. CreateHttpClient
 * wraps it for callers and shows the failure message to the user. TestConnection wraps it too: it
 * returns the message, and on success asks the server for the current user. Load adds shared UI
 * services, while Unload and Heartbeat simply succeed.
 */
using System;
using System.Net;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Types;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Aconex.Client.Actions;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Aconex.Library;

namespace PriraTor.Connectors.Aconex.Client
{
    public class Connector : IConnector, IConnectionTestFeature
    {
        public string Id { get; } = "Aconex";        
        public string DisplayName { get; } = "Aconex";
        public string Description { get; } = "Aconex Connector";

        /// <summary>
        /// These constants are the keys used both when defining settings and when reading them in
        /// CreateClient, so a change must keep both sides in step.
        /// </summary>
        private const string SERVICE_URL = "ServiceBaseUrl";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string PROXY_ADDRESS = "ProxyAddress";
        private const string PROXY_DOMAIN = "ProxyDomain";
        private const string PROXY_USERNAME = "ProxyUsername";
        private const string PROXY_PASSWORD = "ProxyPassword";

        public string DocumentationPath { get; }

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<Sdk.Client.Actions.IKfiBrowse, KfiBrowseProvider>
                (() => new KfiBrowseProvider(this), new Sdk.ActionDescription("", ""));

            actions.RegisterType<Sdk.Client.Actions.IUploadDocument, UploadProvider>
                (() => new UploadProvider(this), new Sdk.ActionDescription("", ""));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {            
            // The https requirement in this prompt is not enforced here (validation is None);
            // CreateClient rejects any other scheme after building the Uri.
            connection_settings.AddTextSetting(SERVICE_URL, "Service URL", 
                "Enter the URL of the Aconex server to connect to (must be https)",
                ConnectorTextBoxValidations.None, "", "",
                "");

            // USERNAME serves as both the setting key and its visible label.
            connection_settings.AddTextSetting(USERNAME, USERNAME,
                "Enter the username to connect as (must be authorised for API access)",
                ConnectorTextBoxValidations.None, "", "",
                "");

            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password of the user", "", "",
                "");

            connection_settings.AddTextSetting(PROXY_ADDRESS, "Proxy URL",
                "Enter the URL of the proxy server to connect to, or leave blank if not required",
                ConnectorTextBoxValidations.None, "", "",
                "");

            // The domain is only applied when a proxy username is also given.
            connection_settings.AddTextSetting(PROXY_DOMAIN, "Proxy Domain", "Enter a domain name for the proxy request",
                ConnectorTextBoxValidations.None, "", "",
                "");

            connection_settings.AddTextSetting(PROXY_USERNAME, "Proxy Username",
                "Enter a username for the proxy server request, or leave blank for default credentials",
                ConnectorTextBoxValidations.None, "", "",
                "");

            connection_settings.AddPasswordSetting(PROXY_PASSWORD, "Proxy Password",
                "Enter a password for the proxy server request",                
                "", "",
                "");

            // Always reports success; no setting definition can fail here.
            return true;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();
            
            return ActionResult.Success;
        }

        public ActionResult Unload(IBasicContext context)
        {
            return ActionResult.Success;
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.Success;
        }

        /// <summary>
        /// NotNullWhen lets callers use http_client without a null check once the method has
        /// returned true.
        /// </summary>
        internal bool CreateHttpClient(IContext context, ISettings connection_settings, 
            [NotNullWhen(returnValue: true)] out AconexHttpClient? http_client)
        {
            (bool result, string message, AconexHttpClient? client) = CreateClient(context, connection_settings);
            http_client = client;

            if (!result)
            {
                // Unlike CreateClient, which only writes to the logger, this surfaces the failure
                // reason to the user.
                context.LogUserErrorMessage(message);
            }

            return result;
        }

        internal (bool result, string message, AconexHttpClient? client) CreateClient(IContext context,
            ISettings connection_settings)
        {
            try
            {
                // The URL is read as stored, with no placeholder replacement, unlike the username
                // and password below.
                string base_url = connection_settings[SERVICE_URL].Value;
                string username = context.ReplacePlaceholders(connection_settings[USERNAME].Value);
                string password = context.ReplacePlaceholders(
                    connection_settings[PASSWORD].Value,
                    new ReplacePlaceholderOptions
                    {
                        IncludeSecurePlaceholders = true,
                    });

                // These checks run after placeholder replacement, so a placeholder that resolves
                // to empty also fails here.
                if (string.IsNullOrEmpty(base_url))
                {
                    context.Logger.LogWarning("Service URL must not be blank");
                    return (false, "Service URL must not be blank", null);
                }

                if (string.IsNullOrEmpty(username))
                {
                    context.Logger.LogWarning("Username must not be blank");
                    return (false, "Username must not be blank", null);
                }

                if (string.IsNullOrEmpty(password))
                {
                    context.Logger.LogWarning("Password must not be blank");
                    return (false, "Password must not be blank", null);
                }

                string base_url_trimmed = base_url.TrimEnd('/') + "/api/";
                // A malformed URL throws UriFormatException here, which the catch below turns into
                // a failure tuple.
                var aconex_uri = new Uri(base_url_trimmed);

                // An http URL passes the blank check but is rejected here, with the same text
                // logged and returned.
                if (aconex_uri.Scheme != Uri.UriSchemeHttps)
                {
                    context.Logger.LogWarning("Service URL scheme " + aconex_uri.Scheme + " is not supported, it must be " + Uri.UriSchemeHttps);
                    return (false, "Service URL scheme " + aconex_uri.Scheme + " is not supported, it must be " + Uri.UriSchemeHttps, null);
                }                

                Http.UserCredentials user_credentials = new(username, password);

                var http = new AconexHttpClient(aconex_uri, context.Logger, user_credentials);

                // Proxy settings are used only when an address is present, and none of them go
                // through placeholder replacement.
                if (!string.IsNullOrEmpty(connection_settings[PROXY_ADDRESS].Value))
                {
                    var proxy_url = connection_settings[PROXY_ADDRESS].Value;
                    var proxy_domain = connection_settings[PROXY_DOMAIN].Value;                    
                    var proxy_username = connection_settings[PROXY_USERNAME].Value;
                    var proxy_password = connection_settings[PROXY_PASSWORD].Value;

                    http.ProxyAddress = new Uri(proxy_url);

                    // With no proxy username, ProxyCredentials stays unset and the proxy password
                    // and domain are ignored.
                    if (!string.IsNullOrEmpty(proxy_username))
                    {
                        http.ProxyCredentials = new NetworkCredential(proxy_username, proxy_password, proxy_domain);
                    }
                }

                return (true, string.Empty, http);

            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                // The returned message is the full exception text, stack trace included, which
                // CreateHttpClient then shows to the user.
                return (false, e.ToString(), null);
            }
        }

        public Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, 
            CancellationToken cancellation_token)
        {
            try
            {
                (bool result, string message, AconexHttpClient? client) = CreateClient(context, connection_settings);

                if (!result)
                {
                    return Task.FromResult((false, message)); 
                }

                // The null-forgiving operator is sound here because CreateClient returns a client
                // whenever result is true.
                var user = client!.GetCurrentUser();

                // A null user counts as a failed test but gives an empty message.
                return Task.FromResult((user != null, string.Empty));
            }            
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so it is not turned into an ordinary failed-test result
                // by the catch below.
                throw;
            }
            catch(Exception e)
            {
                // Only e.Message is returned here, whereas failures inside CreateClient carry the
                // full exception text.
                return Task.FromResult((false, e.Message));
            }            
        }
    }
}
