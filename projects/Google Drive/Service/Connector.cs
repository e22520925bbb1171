/*
 * Defines the Google Drive connector: it registers the download, browse and upload providers,
 * declares and reads the OAuth connection settings, and builds connected Drive clients for the
 * providers. CreateClient is the shared path. It refuses calls without interactive authorisation,
 * builds an OAuth client from the settings, wraps the caller's authorisation in a token store and
 * session, and waits synchronously for the client to connect. CheckUserAuth uses it and then reads
 * the default item as a probe. InteractiveAuthorisationParameters hands the same settings to the
 * host for an OAuth 2 authorization-code sign-in.
 */
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Google.Drive.Service.Actions;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using System.Net;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.Google.Drive.Service
{
    internal class Connector : IConnector
    {
        public string Id { get; } = "Google.Drive";

        public string DisplayName { get; } = "Google Drive";

        public string Description { get; } = "Google Drive Connector";

        /// <summary>
        /// Each factory passes this connector to its provider so the provider can call
        /// CreateClient. A new provider is built whenever a factory runs.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegsiterType<IDownload, DocumentDownloadProvider>(() => new DocumentDownloadProvider(this));
            actions.RegsiterType<IBrowse, DocumentAndFolderBrowseProvider>(() => new DocumentAndFolderBrowseProvider(this));
            actions.RegsiterType<IUpload, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return Settings.SettingDefinitions(context, setting_definitions);
        }

        /// <summary>
        /// Returns a status and, through the client parameter, the Drive client. Callers must check
        /// the status before using the client: it is null after the early sign-in return, and it
        /// may be set but unconnected when connecting fails or throws. Every exception is caught,
        /// logged and turned into ConnectionFailed, so errors from connecting never reach the
        /// callers' catch blocks.
        /// </summary>
        internal Sdk.Service.ActionResult CreateClient(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out IDriveClient client)
        {
            client = null;
            try
            {
                if (client_authorisation.Type == InteractiveAuthorisationTypes.None)
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Info, "OAuth sign-in is required to perform this operation.");
                    return new Sdk.Service.ActionResult(StatusCodes.InvalidCredentials, "OAuth sign-in is required to perform this operation.");
                }

                var settings = new Settings();
                // An empty or malformed redirect value makes Load throw while building the Uri,
                // and the catch below turns that into ConnectionFailed.
                settings.Load(connection_settings);

                var oAuthClient = new OAuthClient
                {
                    ClientId = settings.ClientId,
                    ClientSecret = settings.ClientSecret,
                    RedirectUri = settings.RedirectUri,
                    Scope = DriveConstants.SCOPES
                };

                // The token store wraps the caller's authorisation, and the session combines it
                // with the OAuth client details and the context.
                var token_store = new ServiceTokenStore(client_authorisation);

                context.LogDebugMessage(Sdk.Core.LogLevel.Debug, $"Creating session: ClientId='{oAuthClient.ClientId}'");
                var session = new ServiceSession(context, oAuthClient, token_store);
                client = new DriveClient(new Sdk.Core.ContextLogger(context), session, true);

                // The connect call is waited on by blocking on GetResult. This method must stay
                // synchronous because it returns the client through an out parameter, which async
                // methods cannot have.
                var login_task = client.ConnectAsync().GetAwaiter();

                var result = login_task.GetResult();

                if (result.Success)
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Debug, "Connection successfull");
                    return new Sdk.Service.ActionResult(StatusCodes.Successful);
                }
                else
                {
                    // The client's error text only goes to the log, and the returned result
                    // carries a fixed message.
                    context.LogDebugMessage(Sdk.Core.LogLevel.Info, "Unable to connect to Google Drive. Status: " + result.ErrorMessage);
                    return new Sdk.Service.ActionResult(StatusCodes.ConnectionFailed, "Connection unsuccesfull");
                }

            }
            catch (Exception ex)
            {
                context.LogException(Sdk.Core.LogLevel.Error, ex);
                context.LogDebugMessage(Sdk.Core.LogLevel.Error, "CreateClient Ex: " + ex.Message);
                return new Sdk.Service.ActionResult(StatusCodes.ConnectionFailed, ex.Message);
            }
        }

        /// <summary>
        /// Checks credentials in two steps: connect, then fetch the default item. A client that
        /// connects but cannot read that item still gives ConnectionFailed with the client's error.
        /// </summary>
        public Sdk.Service.ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            try
            {
                var result = this.CreateClient(context, connection_settings, client_authorisation, out IDriveClient client);
                if (result.Status != StatusCodes.Successful)
                    return result;

                context.LogDebugMessage(Sdk.Core.LogLevel.Debug, "Attempting to get root folder");
                var driveResult = client.GetFileAsync(DriveConstants.DEFAULT_ID).GetAwaiter().GetResult();

                if (driveResult.Success)
                {
                    return new Sdk.Service.ActionResult(StatusCodes.Successful);
                }

                return new Sdk.Service.ActionResult(StatusCodes.ConnectionFailed, driveResult.ErrorMessage);
            }
            catch (DriveClientException drive_ex) when (drive_ex.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Only the probe fetch can reach this catch, because CreateClient handles its own
                // exceptions. Other exceptions here are returned as ConnectionFailed without being
                // logged.
                return new Sdk.Service.ActionResult(StatusCodes.InvalidCredentials, drive_ex.Message);
            }
            catch (Exception ex)
            {
                return new Sdk.Service.ActionResult(StatusCodes.ConnectionFailed, ex.Message);
            }
        }

        /// <summary>
        /// Reads the same connection settings as CreateClient and tells the host to run an OAuth 2
        /// authorization-code flow with them. The scopes are joined with spaces, the separator
        /// OAuth 2 uses for its scope parameter. A malformed redirect value throws from Load here,
        /// since this method has no catch.
        /// </summary>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            var settings = new Settings();
            settings.Load(connection_settings);

            authorisation_parameters.Type = InteractiveAuthorisationTypes.OAuth2;

            // define how integrated authentication works
            authorisation_parameters.OAuth2 = new OAuth2AuthorisationParameters()
            {
                AuthorizationEndpointUri = new System.Uri(DriveConstants.AUTHORISATION_ENDPOINT),
                TokenEndpointUri = new System.Uri(DriveConstants.TOKEN_ENDPOINT),
                RedirectUri = settings.RedirectUri,
                ClientId = settings.ClientId,
                ClientSecret = settings.ClientSecret,
                Scope = string.Join(" ", DriveConstants.SCOPES),
                GrantType = OAuth2GrantTypes.AuthorizationCode
            };
            return true;
        }


        /// <summary>
        /// Heartbeat, Load and Unload do no work and always report success; the service collection
        /// is not used.
        /// </summary>
        public bool Heartbeat(IBasicContext context)
        {
            return true;
        }

        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            return true;
        }

        public bool Unload(IBasicContext context)
        {
            return true;
        }

        /// <summary>
        /// Model storing the connection settings 
        /// </summary>
        private class Settings
        {
            public string ClientId { get; private set; }
            public string ClientSecret { get; private set; }
            public Uri RedirectUri { get; private set; }

            public const string CLIENT_ID = "ClientId";
            public const string CLIENT_SECRET = "ClientSecret";
            public const string REDIRECT_URI = "RedirectUri";

            /// <summary>
            /// Reads all three values by the same keys SettingDefinitions declares. RedirectUri
            /// must parse as an absolute URI, or the Uri constructor throws.
            /// </summary>
            public void Load(ISettings action_settings)
            {
                this.ClientId = action_settings[CLIENT_ID].Value;
                this.ClientSecret = action_settings[CLIENT_SECRET].Value;
                this.RedirectUri = new Uri(action_settings[REDIRECT_URI].Value);
            }

            /// <summary>
            /// Declares the three text settings under the keys Load reads, with no validation on
            /// any of them.
            /// </summary>
            public static bool SettingDefinitions(IContext context, ISettings setting_definitions)
            {
                setting_definitions.AddTextSetting(CLIENT_ID, "Client ID", "Client ID of the OAuth application registered for Google Drive", TextBoxValidations.None, "");
                setting_definitions.AddTextSetting(CLIENT_SECRET, "Client Secret", "Client Secret of the OAuth application registered for Google Drive", TextBoxValidations.None, "");
                setting_definitions.AddTextSetting(REDIRECT_URI, "Redirect URI", "Redirect URI (localhost only)", TextBoxValidations.None, DriveConstants.REDIRECT_URL);
                return true;
            }

        }
    }

}
