/*
 * Defines the connector: its identity, its connection settings, the four actions it registers and
 * the factory that turns the saved settings into an authenticated service client. Each registered
 * provider receives this instance and calls CreateServiceClient on every request, so a new client
 * is built from the current settings each time. CheckUserAuth uses the same factory and asks the
 * service for its version to test the credentials, turning a 401 into AccessDenied. Load, Unload
 * and Heartbeat only return true.
 */
using PriraTor.Connectors.QuabeVex.ContentManager.Library;
using PriraTor.Connectors.QuabeVex.ContentManager.Service.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using IXVEVO.GARROLOR.Service.Client;
using ServiceStack;
using System;
using System.Net;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Service
{
    /// <summary>
    /// Provides an implementation of an External Connector for PriraTor. 
    /// This connector allows PriraTor to interact with the Content Manager Service API.
    /// </summary>
    /// <seealso cref="PriraTor.Connectors.Sdk.Service.IConnector" />
    internal class Connector : IConnector
    {
        /// <summary>
        /// These five keys are shared by SettingDefinitions, which defines the settings, and
        /// CreateServiceClient, which reads them, so a renamed key must stay the same in both.
        /// </summary>
        private const string SERVICE_BASE_URL = "ServiceBaseUrl";
        private const string AUTHENTICATION_TYPE = "AuthenticationType";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string IMPERSONATE_USER = "ImpersonateUser";
        /// <summary>
        /// These two values are both the options of the authentication list setting and the case
        /// labels of the switch in CreateServiceClient.
        /// </summary>
        private const string BASIC = "Basic";
        private const string WINDOWS = "Windows";
        /// <summary>
        /// Choices offered by the Authentication Type list setting.
        /// </summary>
        private readonly string[] AUTHENTICATION_TYPES = new string[] { BASIC, WINDOWS };

        /// <summary>
        /// Fixed identity strings of the connector.
        /// </summary>
        public string Id { get; } = "QuabeVex.ContentManager";

        public string DisplayName { get; } = "QuabeVex Content Manager (Service API)";

        public string Description { get; } = "Connector for QuabeVex Content Manager 9.X (requires Service API)";

        /// <summary>
        /// Registers the actions provided by this connector.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // register the download action:
            actions.RegsiterType<IDownload, DocumentDownloadProvider>(() =>
            {
                // Each factory passes this connector to its provider, so that the provider can
                // build service clients from it.
                return new DocumentDownloadProvider(this);
            });

            // register browsing action:
            actions.RegsiterType<IBrowse, RecordBrowseProvider>(() =>
            {
                return new RecordBrowseProvider(this);
            });

            // register the search action (for on-premise PriraTor):
            actions.RegsiterType<ISearch, RecordSearchProvider>(() =>
            {
                // Record search and location search are both registered under ISearch, each with
                // its own provider type.
                return new RecordSearchProvider(this);
            });

            // register the search location action:
            actions.RegsiterType<ISearch, LocationSearchProvider>(() =>
            {
                return new LocationSearchProvider(this);
            });
        }

        /// <summary>
        /// Called to configure this connector.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            // add all settings for this connector:
            connection_settings.AddTextSetting(SERVICE_BASE_URL, "Service Base Url", "The Service API base url (i.e. http://hpecmsvr:8081/HPECMServiceAPI/)", TextBoxValidations.None);
            // Basic is the default authentication type.
            connection_settings.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "The authentication type to use when connecting to the API", BASIC, AUTHENTICATION_TYPES);
            connection_settings.AddTextSetting(USERNAME, USERNAME, "The login username to use when connecting to the API", TextBoxValidations.None);
            // The password is held in a password setting and later read into the client like the
            // other settings.
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "The login password");
            // Left empty, no impersonation is applied.
            connection_settings.AddTextSetting(IMPERSONATE_USER, "Impersonate User", "The user to impersonate", TextBoxValidations.None);

            return true;
        }

        /// <summary>
        /// Called to test the connection and enable the connector within PriraTor (user interface).
        /// </summary>
        public bool Heartbeat(IBasicContext context)
        {
            // Returns true without contacting the service; the actual connection test is in
            // CheckUserAuth.
            return true;
        }

        /// <summary>
        /// Reads all five settings, picks the credentials by authentication type, applies
        /// impersonation if one is set and wraps the client together with the context.
        /// </summary>
        public TrimClientHelper CreateServiceClient(IContext context, ISettings connection_settings)
        {
            string baseUri = connection_settings[SERVICE_BASE_URL].Value;
            string auth = connection_settings[AUTHENTICATION_TYPE].Value;
            string username = connection_settings[USERNAME].Value;
            string password = connection_settings[PASSWORD].Value;
            string impersonateUser = connection_settings[IMPERSONATE_USER].Value;

            context.LogDebug($"Creating service client: BaseUri='{baseUri}' Auth={auth}");
            var client = new TrimClient(baseUri);

            // An authentication value other than Basic or Windows matches no case, so the client
            // is built without any credentials.
            switch (auth)
            {
                case BASIC:
                    context.LogDebug($"Using Basic authentication: Username='{username}'");
                    // With Basic, the username and password are set on the client and the Basic
                    // header is sent on every request.
                    client.AlwaysSendBasicAuthHeader = true;
                    client.UserName = username;
                    client.Password = password;
                    break;
                case WINDOWS:
                    // With Windows and an empty username, the default credentials of the process
                    // running the connector are used; otherwise the configured username and
                    // password are used.
                    if (String.IsNullOrEmpty(username))
                    {
                        context.LogDebug($"Using Windows authentication with default credentials");
                        client.AlwaysSendBasicAuthHeader = false;
                        client.Credentials = CredentialCache.DefaultCredentials;
                    }
                    else
                    {
                        context.LogDebug($"Using Windows authentication: Username='{username}'");
                        client.AlwaysSendBasicAuthHeader = false;
                        client.Credentials = new NetworkCredential(username, password);
                    }
                    break;
            }

            // Impersonation is applied after either authentication type and is skipped when the
            // setting is empty.
            if (!String.IsNullOrEmpty(impersonateUser))
            {
                context.LogDebug($"Impersonating user '{impersonateUser}'");
                client.SetUserToImpersonate(impersonateUser);
            }

            // Callers receive the helper, not the raw client.
            return new TrimClientHelper(context, client);
        }

        /// <summary>
        /// Defines the user interactive login types for this connector.
        /// </summary>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            // No interactive login is offered; all credentials come from the connection settings.
            authorisation_parameters.Type = InteractiveAuthorisationTypes.None;

            return true;
        }

        /// <summary>
        /// Tests the client authorisation by requesting the Service API version.
        /// </summary>
        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            try
            {
                // Uses the same factory as the actions, so this check exercises exactly the
                // settings the actions will use.
                TrimClientHelper client = CreateServiceClient(context, connection_settings);

                context.LogDebug($"Checking client authentication");

                // Blocks on the version call; any failure it raises surfaces unwrapped and is
                // handled by the catches below.
                var version = client.GetVersionAsync().GetAwaiter().GetResult();

                // A successful version call counts as valid authentication.
                context.LogDebug($"Service API Version = " + version.SoftwareVersion);

                return new ActionResult(StatusCodes.OK);
            }
            catch (WebServiceException wex) when (wex.StatusCode == (int)HttpStatusCode.Unauthorized)
            {
                // A 401 from the service is reported as AccessDenied.
                context.LogException(LogLevel.Error, wex);

                return new ActionResult(StatusCodes.AccessDenied, wex.Message);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);

                // Any other failure, such as a wrong URL or a network error, is reported as
                // RemoteServiceError.
                return new ActionResult(StatusCodes.RemoteServiceError, ex.Message);
            }
        }

        /// <summary>
        /// Called when the connector is loaded.
        /// </summary>
        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            // Registers nothing in the service collection.
            return true;
        }

        /// <summary>
        /// Called when the connector is no longer required.
        /// </summary>
        public bool Unload(IBasicContext context)
        {
            // Holds no resources, so there is nothing to release.
            return true;
        }
    }
}
