namespace PriraTor.Connectors.Google.Drive.Service
{
    using System;
    using System.Net;
    using PriraTor.Connectors.Google.Drive.Library;
    using PriraTor.Connectors.Google.Drive.Service.Actions;
    using PriraTor.Connectors.Sdk.Core;
    using PriraTor.Connectors.Sdk.OAuth;
    using PriraTor.Connectors.Sdk.Service;
    using PriraTor.Connectors.Sdk.Service.Authorisation;

    /// <summary>
    /// Google Drive Connector.
    /// </summary>
    internal class Connector : IConnector
    {
        /// <summary>Gets the connector identifier.</summary>
        /// <value>The connector identifier.</value>
        /// <seealso cref="IConnector.Id"/>
        public string Id { get; } = "Google.Drive";

        /// <summary>Gets the connector name to display.</summary>
        /// <value>The connector name to display.</value>
        /// <seealso cref="IConnector.DisplayName"/>
        public string DisplayName { get; } = "Google Drive";

        /// <summary>Gets the connector description.</summary>
        /// <value>The connector description.</value>
        /// <seealso cref="IConnector.Description"/>
        public string Description { get; } = "Google Drive Connector";

        #region IConnector Functions

        /// <summary>Get the connector action providers.</summary>
        /// <param name="context">Context in which to run the action.</param>
        /// <param name="actions">The object used to register actions.</param>
        /// <seealso cref="IConnectorActions"/>
        /// <seealso cref="IActionProvider"/>
        public void RegisterActions(IContext context, IConnectorActions actions)
        {
            actions.RegsiterType<Sdk.Service.Actions.IDownload, DocumentDownloadProvider>(() => new DocumentDownloadProvider(this));
            actions.RegsiterType<Sdk.Service.Actions.IBrowse, DocumentAndFolderBrowseProvider>(() => new DocumentAndFolderBrowseProvider(this));
            actions.RegsiterType<Sdk.Service.Actions.IUpload, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }

        /// <summary>Configure settings.<para>This function allows the connector to define the details required to configure an instance of the connector.</para></summary>
        /// <param name="context">Context in which to run.</param>
        /// <param name="setting_definitions">Set of settings that can be defined.</param>
        /// <returns><c>true</c> indicates the user clicked OK, otherwise the user cancelled the dialog.</returns>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return Settings.SettingDefinitions(context, setting_definitions);
        }

        #endregion

        /// <summary>Creates the client.</summary>
        /// <param name="context">
        /// The context.
        /// </param>
        /// <param name="connection_settings">
        /// The connection settings.
        /// </param>
        /// <param name="client_authorisation">
        /// The client authorisation.
        /// </param>
        /// <param name="client">
        /// The client.
        /// </param>
        /// <returns>
        /// A <see cref="ActionResult" />.
        /// </returns>
        internal ActionResult CreateClient(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out IDriveClient client)
        {
            // The out parameter is cleared first so every early return and the catch path hand
            // back null rather than an unassigned client.
            client = null;

            try
            {
                // Without an OAuth token there is nothing to build a session from, so this is
                // reported as not authorised rather than as an error, letting the host prompt for
                // sign-in.
                if (client_authorisation.OAuth == null)
                {
                    return new ActionResult(StatusCodes.NotAuthorised);
                }

                // Settings are reloaded on every call, so a change to the registration choice or
                // custom credentials takes effect on the next client creation.
                Settings settings = new Settings();
                settings.Load(connection_settings);

                OAuthClient driveClient = null;
                // The registration string must match INBUILT or CUSTOM exactly; any other stored
                // value, including an empty one, falls to the default branch and fails.
                switch (settings.OAuthRegistration)
                {
                    case Settings.INBUILT:
                        driveClient = new OAuthClient{
                            ClientId = DriveConstants.CLIENT_ID,
                            ClientSecret = DriveConstants.CLIENT_SECRET,
                            RedirectUri = new Uri(DriveConstants.REDIRECT_URL),
                            Scope = DriveConstants.SCOPES
                        };
                        break;

                    // A custom registration takes the client id, secret and redirect URI from the
                    // connection settings but still requests the fixed scope set, so both
                    // registrations ask for the same permissions.
                    case Settings.CUSTOM:
                        driveClient = new OAuthClient{
                            ClientId = settings.ClientId,
                            ClientSecret = settings.ClientSecret,
                            RedirectUri = settings.RedirectUri,
                            Scope = DriveConstants.SCOPES
                        };
                        break;

                    default:
                        return new ActionResult(StatusCodes.Error, "Invalid OAuth Registration option");
                }

                // The token store wraps the caller's authorisation object, so tokens obtained or
                // refreshed by the session are kept against that authorisation.
                ServiceTokenStore tokenStore = new ServiceTokenStore(client_authorisation);

                // Only the client id is logged; the secret is left out of the message.
                context.LogDebugMessage(LogLevel.Info, "Creating session: ClientId='" + driveClient.ClientId + "'");
                ServiceSession session = new ServiceSession(context, driveClient, tokenStore);

                client = new DriveClient(context, session, true);
                // The connect call is blocked on synchronously because this method returns through
                // an out parameter and cannot be async.
                DriveClientResult result = client.ConnectAsync().GetAwaiter().GetResult();

                if (result.Success)
                {
                    context.LogDebugMessage(LogLevel.Info, "Connection successfull");
                    return new ActionResult(StatusCodes.Success);
                }

                // The detailed error goes to the debug log while the caller only gets a generic
                // message.
                context.LogDebugMessage(LogLevel.Warning, "Unable to connect to Google Drive. Status: " + result.ErrorMessage);
                return new ActionResult(StatusCodes.Error, "Connection unsuccesfull");
            }
            catch (Exception ex)
            {
                // Any failure, including a malformed redirect URI thrown while loading settings,
                // is logged and turned into an error result instead of propagating.
                context.LogException(LogLevel.Error, ex);
                context.LogDebugMessage(LogLevel.Error, "CreateClient Ex: " + ex.Message);
                return new ActionResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>Validate the connection and interactive authorisation parameters.<para>Validate the connection parameters by authenticating against the target system.</para></summary>
        /// <param name="context">Context in which to run the action.</param>
        /// <param name="connection_settings">Connection settings.</param>
        /// <param name="client_authorisation">Authorisation to access the target system.</param>
        /// <returns>Result of the action.</returns>
        /// <seealso cref="InteractiveAuthorisationParameters"/>
        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            try
            {
                // Creating the client already connects; a non-success status from that step is
                // returned unchanged so NotAuthorised survives to the caller.
                ActionResult status = this.CreateClient(context, connection_settings, client_authorisation, out IDriveClient client);
                if (status.Status != StatusCodes.Success)
                {
                    return status;
                }

                try
                {
                    // Fetching the default folder proves the token can actually read the drive,
                    // not just that a session was opened.
                    DriveClientResult<global::Google.Apis.Drive.v3.Data.File> result = client.GetFileAsync(DriveConstants.DEFAULT_ID).GetAwaiter().GetResult();

                    return result.Success ? new ActionResult(StatusCodes.Success) : new ActionResult(StatusCodes.Error, result.ErrorMessage);
                }
                catch (AggregateException ex)
                {
                    // Unwrapping lets the outer handlers see a DriveClientException and map an
                    // HTTP 401 to NotAuthorised instead of a general error.
                    throw ex.Flatten().InnerException;
                }
            }
            catch (DriveClientException ex)
            {
                // Only an HTTP 401 is treated as an authorisation problem; every other Drive
                // status is a plain error.
                if (ex.StatusCode == HttpStatusCode.Unauthorized)
                {
                    return new ActionResult(StatusCodes.NotAuthorised, ex.Message);
                }

                return new ActionResult(StatusCodes.Error, ex.Message);
            }
            catch (Exception ex)
            {
                return new ActionResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>Define the parameters to use during interactive authorisation.</summary>
        /// <param name="context">Context in which to run the action.</param>
        /// <param name="connection_settings">Connection settings.</param>
        /// <param name="authorisation_parameters">Interactive authorisation parameters.</param>
        /// <returns><c>true</c> indicates that the authorisation parameters are defined, otherwise interactive authorisation is not required.</returns>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            Settings settings = new Settings();
            settings.Load(connection_settings);

            // The type is set before the registration is checked, so it stays OAuth2 even when the
            // method returns false.
            authorisation_parameters.Type = InteractiveAuthorisationTypes.OAuth2;

            switch (settings.OAuthRegistration)
            {
                case Settings.INBUILT:
                    // The inbuilt registration uses the fixed endpoints, redirect URL and
                    // credentials; scopes are joined with spaces as the OAuth 2.0 scope parameter
                    // requires.
                    authorisation_parameters.OAuth2 = new OAuth2AuthorisationParameters{
                        AuthorizationEndpointUri = new Uri(DriveConstants.AUTHORISATION_ENDPOINT),
                        TokenEndpointUri = new Uri(DriveConstants.TOKEN_ENDPOINT),
                        RedirectUri = new Uri(DriveConstants.REDIRECT_URL),
                        ClientId = DriveConstants.CLIENT_ID,
                        ClientSecret = DriveConstants.CLIENT_SECRET,
                        Scope = string.Join(" ", DriveConstants.SCOPES),
                        GrantType = OAuth2GrantTypes.AuthorisationCode
                    };
                    break;

                case Settings.CUSTOM:
                    // Endpoints stay fixed for a custom registration; only the redirect URI and
                    // client credentials come from settings.
                    authorisation_parameters.OAuth2 = new OAuth2AuthorisationParameters{
                        AuthorizationEndpointUri = new Uri(DriveConstants.AUTHORISATION_ENDPOINT),
                        TokenEndpointUri = new Uri(DriveConstants.TOKEN_ENDPOINT),
                        RedirectUri = settings.RedirectUri,
                        ClientId = settings.ClientId,
                        ClientSecret = settings.ClientSecret,
                        Scope = string.Join(" ", DriveConstants.SCOPES),
                        GrantType = OAuth2GrantTypes.AuthorisationCode
                    };
                    break;

                default:
                    // An unrecognised registration value means no interactive parameters are
                    // supplied and false is returned.
                    return false;
            }

            return true;
        }

        /// <summary>Heartbeat used to poll the connection.<para>This function is called periodically when the connector is in use.</para></summary>
        /// <param name="context">Context in which to run.</param>
        /// <returns>Result of the operation.</returns>
        /// <seealso cref="Unload"/>
        public bool Heartbeat(IContext context)
        {
            return true;
        }

        /// <summary>Called when loaded.<para>This function is called when the connector is used by the PriraTor Connectors Host.</para></summary>
        /// <param name="context">Context in which to run.</param>
        /// <seealso cref="Unload"/>
        public bool Load(IContext context)
        {
            return true;
        }

        /// <summary>Called before the connector is unload.<para>This function is called before the connector is unloaded from use in the PriraTor Connectors Host.</para></summary>
        /// <param name="context">Context in which to run.</param>
        /// <seealso cref="Load"/>
        public bool Unload(IContext context)
        {
            return true;
        }

        #region Setting Class

        private class Settings
        {
            /// <summary>
            /// These names match the IMPLICIT and AUTHORIZATION_CODE constants below, but no
            /// setting uses this list.
            /// </summary>
            private static readonly string[] AUTHORISATION_TYPES = {
                                                                       "Authorization Code",
                                                                       "Implicit"
                                                                   };

            /// <summary>
            /// Order here is the order shown in the registration dropdown; the values must equal
            /// the strings the switch statements test.
            /// </summary>
            private static readonly string[] OAUTH_REGISTRATIONS = {
                                                                       INBUILT,
                                                                       CUSTOM
                                                                   };

            /// <summary>
            /// These keys name the stored settings and are used both to define and to read them, so
            /// renaming one detaches previously saved values.
            /// </summary>
            public const string OAUTH_REGISTRATION = "OAuthRegistration";
            public const string CLIENT_ID = "ClientId";
            public const string CLIENT_SECRET = "ClientSecret";
            public const string REDIRECT_URI = "RedirectUri";
            public const string AUTHORISATION_TOKEN = "AuthorisationToken";

            public const string IMPLICIT = "Implicit";
            public const string AUTHORIZATION_CODE = "Authorization Code";
            public const string INBUILT = "Inbuilt";
            public const string CUSTOM = "Custom";

            /// <summary>Gets the OAuthRegistration.</summary>
            public string OAuthRegistration { get; private set; }

            /// <summary>Gets the ClientId.</summary>
            public string ClientId { get; private set; }

            /// <summary>Gets the ClientSecret.</summary>
            public string ClientSecret { get; private set; }

            /// <summary>Gets the RedirectUri.</summary>
            public Uri RedirectUri { get; private set; }

            /// <summary>Gets the AuthorisationToken.</summary>
            public string AuthorisationToken { get; private set; }

            public void Load(ISettings action_settings)
            {
                this.OAuthRegistration = action_settings[OAUTH_REGISTRATION].Value;
                this.ClientId = action_settings[CLIENT_ID].Value;
                this.ClientSecret = action_settings[CLIENT_SECRET].Value;
                // The redirect value must parse as an absolute URI; a missing or invalid value
                // throws here, even for the inbuilt registration that never uses it.
                this.RedirectUri = new Uri(action_settings[REDIRECT_URI].Value);
                this.AuthorisationToken = action_settings[AUTHORISATION_TOKEN].Value;
            }

            public static bool SettingDefinitions(IContext context, ISettings setting_definitions)
            {
                // Inbuilt is the default, so a new connection works without entering any
                // credentials.
                setting_definitions.AddListSetting(OAUTH_REGISTRATION, "OAuth Registration", "OAuth Registration for the connection to use. A custom registration is required if a different Redirect Uri is needed.", INBUILT, OAUTH_REGISTRATIONS);
                setting_definitions.AddTextSetting(CLIENT_ID, "Client ID", "Client ID of the OAuth application registered for Google Drive");
                setting_definitions.AddTextSetting(CLIENT_SECRET, "Client Secret", "Client Secret of the OAuth application registered for Google Drive");
                // The redirect field defaults to the inbuilt redirect URL so a custom registration
                // starts from the same value.
                setting_definitions.AddTextSetting(REDIRECT_URI, "Redirect URI", "Redirect URI (localhost only)", TextBoxValidations.None, DriveConstants.REDIRECT_URL);
                setting_definitions.AddTextSetting(AUTHORISATION_TOKEN, "OAuth Sign-In", "Sign-in and store authorisation token. User will be prompted to login again once authorisation expires (except for when running PriraTor Server).");

                return true;
            }
        }

        #endregion
    }
}
