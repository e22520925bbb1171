/*
 * Handles the Aconex connector's setup and checks that a user can sign in. RegisterActions hands
 * the host four providers; each one is built by a factory that captures this connector.
 * SettingDefinitions declares the connection settings, and CreateHttpClient reads them back under
 * the same keys to build an AconexHttpClient. CheckUserAuth uses that client to fetch the current
 * user and turns the outcome into a status. Providers reach the same client set-up through
 * CreateHttpClient, which is internal.
 */
using System;
using PriraTor.Connectors.Aconex.Http;
using PriraTor.Connectors.Aconex.Library;
using PriraTor.Connectors.Aconex.Service.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Aconex.Service
{
    public class Connector : IConnector
    {
        public string Id { get; } = "Aconex";
        public string DisplayName { get; } = "Aconex";
        public string Description { get; } = "Aconex Connector";

        /// <summary>
        /// These are keys into the connection settings. SettingDefinitions registers each key and
        /// CreateHttpClient reads it back, so both stay in step as long as the constant is the only
        /// place the key is spelled.
        /// </summary>
        const string SERVICE_URL = "ServiceBaseUrl";
        const string USERNAME = "Username";
        const string PASSWORD = "Password";
        const string PROXY_ADDRESS = "ProxyAddress";
        const string PROXY_DOMAIN = "ProxyDomain";
        const string PROXY_USERNAME = "ProxyUsername";
        const string PROXY_PASSWORD = "ProxyPassword";
        
        /// <summary>
        /// Each registration passes a factory that captures this connector, so every provider
        /// created later can call CreateHttpClient with the settings it is given.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions
                .RegisterType<ILookup, ProjectLookupProvider>(
                    () => new ProjectLookupProvider(this),
                    new ActionDescription("Project", "Lookup Projects", "Lookup projects list.")
                );
            actions
                .RegisterType<ILookup, SelectListLookupProvider>(
                    () => new SelectListLookupProvider(this),
                    new ActionDescription("SelectList", "Lookup Field Select List", "Lookup select list options for project field.")                );

            actions.RegisterType<ISearch, DocumentSearchProvider>(
                () => new DocumentSearchProvider(this),
                new ActionDescription("Document", "Search for Documents", "Search for documents.")
            );
            
            actions
                .RegisterType<IUpload, UploadDocumentProvider>(
                    () => new UploadDocumentProvider(this),
                    new ActionDescription("UploadDocument", "Upload Document", "Upload document to project.")
                );

        }
        /// <summary>
        /// Load, Unload and Heartbeat keep no state and register no services, so each one just
        /// reports success.
        /// </summary>
        public bool Load(IBasicContext context, IServiceCollection serviceCollection) => true;

        public bool Unload(IBasicContext context) => true;

        /// <summary>
        /// Username and Password use their key as the display label. The proxy settings are
        /// optional: CreateHttpClient reads the domain, username and password only when a proxy URL
        /// is given.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings connectionSettings)
        {
            connectionSettings.AddTextSetting(SERVICE_URL, "Service URL", "Enter the URL of the Aconex server to connect to (must be https)");
            connectionSettings.AddTextSetting(USERNAME, USERNAME, "Enter the username to connect as (must be authorised for API access)");
            connectionSettings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password of the user");
            connectionSettings.AddTextSetting(PROXY_ADDRESS, "Proxy URL",
                "Enter the URL of the proxy server to connect to, or leave blank if not required");
            connectionSettings.AddTextSetting(PROXY_DOMAIN, "Proxy Domain",
                "Enter a domain name for the proxy request");
            connectionSettings.AddTextSetting(PROXY_USERNAME, "Proxy Username",
                "Enter a username for the proxy server request, or leave blank for default credentials");
            connectionSettings.AddPasswordSetting(PROXY_PASSWORD, "Proxy Password",
                "Enter a password for the proxy server request");

            return true;
        }

        public bool Heartbeat(IBasicContext context) => true;

        /// <summary>
        /// No interactive sign-in step is offered, because authentication uses the username and
        /// password from the connection settings.
        /// </summary>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connectionSettings, InteractiveAuthorisationParameters authorisationParameters)
        {
            authorisationParameters.Type = InteractiveAuthorisationTypes.None;
            
            return true;
        }
    
        /// <summary>
        /// Checks the settings by building a client and fetching the current user. The user value
        /// is thrown away; only whether the call succeeds or throws matters.
        /// </summary>
        public ActionResult CheckUserAuth(IContext context, ISettings connectionSettings, ClientAuthorisation clientAuthorisation)
        {
            var result = CreateHttpClient(context, connectionSettings, out var client, out var errorMessage);
            
            // Validation or construction failures are returned with CreateHttpClient's message,
            // before any request is made.
            if (result != StatusCodes.OK)
                return new ActionResult(result, errorMessage);

            try
            {
                var user = client.GetCurrentUser();
                return new ActionResult(StatusCodes.OK);
            }
            catch (AconexApiException aae)
            {
                // An API error with code LOGIN_FAILED means the credentials were rejected and is
                // reported as NotAuthenticated. Any other API error code becomes a general
                // Failure; both carry the server's error description.
                return aae.ErrorInfo.ErrorCode == "LOGIN_FAILED" 
                    ? new ActionResult(StatusCodes.NotAuthenticated, aae.ErrorInfo.ErrorDescription)
                    : new ActionResult(StatusCodes.Failure, aae.ErrorInfo.ErrorDescription);
            }
            catch (Exception e)
            {
                // Any other exception, such as a network error, is reported as Failure with its
                // message.
                return new ActionResult(StatusCodes.Failure, e.Message);
            }
                
        }

        /// <summary>
        /// Returns OK with a client, or Failure with a message that is also logged. The checks run
        /// in order (service URL, username, password, then https scheme), so only the first problem
        /// found is reported. httpClient can be non-null on failure if an exception is thrown after
        /// it is created, for example by an unparsable proxy URL, so callers must go by the
        /// returned status.
        /// </summary>
        internal StatusCodes CreateHttpClient(IContext context, ISettings connectionSettings, out AconexHttpClient httpClient, out string errorMessage)
        {
            httpClient = null;
            try
            {
                var serviceUrl = connectionSettings[SERVICE_URL].Value;
                var username = connectionSettings[USERNAME].Value;
                var password = connectionSettings[PASSWORD].Value;

                if (String.IsNullOrEmpty(serviceUrl))
                {
                    context.Logger.LogWarning("Service URL must not be blank");
                    errorMessage = "Service URL must not be blank";
                    return StatusCodes.Failure;
                }
                if (String.IsNullOrEmpty(username))
                {
                    context.Logger.LogWarning("Username must not be blank");
                    errorMessage = "Username must not be blank";
                    return StatusCodes.Failure;
                }
                if (String.IsNullOrEmpty(password))
                {
                    context.Logger.LogWarning("Password must not be blank");
                    errorMessage = "Password must not be blank";
                    return StatusCodes.Failure;
                }                
                
                var baseUri = new Uri(serviceUrl.TrimEnd('/') + "/api/");
                if (baseUri.Scheme != Uri.UriSchemeHttps)
                {
                    context.Logger.LogWarning("Service URL scheme " + baseUri.Scheme + " is not supported, it must be " + Uri.UriSchemeHttps);
                    errorMessage = "Service URL scheme " + baseUri.Scheme + " is not supported, it must be " + Uri.UriSchemeHttps;
                    return StatusCodes.Failure;
                }                
                var credentials = new UserCredentials(username, password);

                httpClient = new AconexHttpClient(baseUri, context.Logger, credentials);

                // Set any proxy server settings
                if (!String.IsNullOrEmpty(connectionSettings[PROXY_ADDRESS].Value))
                {
                    // Reached only when a proxy URL is given; with a blank proxy URL, any proxy
                    // domain, username or password entered is ignored.
                    var proxyAddress = connectionSettings[PROXY_ADDRESS].Value;
                    var proxyDomain = connectionSettings[PROXY_DOMAIN].Value;
                    var proxyUserName = connectionSettings[PROXY_USERNAME].Value;
                    var proxyPassword = connectionSettings[PROXY_PASSWORD].Value;

                    // Set Proxy Server Settings.
                    httpClient.ProxyAddress = new Uri(proxyAddress);
                    // Proxy credentials are attached only when a proxy username is given, and the
                    // password and domain are then passed as entered, even if blank. Without a
                    // username, ProxyCredentials is left unset.
                    if (!String.IsNullOrEmpty(proxyUserName))
                    {
                        httpClient.ProxyCredentials = new System.Net.NetworkCredential(proxyUserName, proxyPassword, proxyDomain);
                    }
                }
                // Every return path assigns errorMessage, as the out parameter requires; an empty
                // string goes with OK.
                errorMessage = "";
                return StatusCodes.OK;
            }
            catch (Exception e)
            {
                // The full exception is logged, while the caller gets only its message with
                // "Connection Error - " in front.
                context.Logger.LogWarning(e, e.ToString());
                errorMessage = "Connection Error - " + e.Message;
                return StatusCodes.Failure;
            }
        }
    }
}
