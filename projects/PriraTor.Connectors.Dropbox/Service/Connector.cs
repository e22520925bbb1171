/*
 * Registers the Dropbox connector with the host. It publishes the download, browse and upload
 * actions, defines the OAuth connection settings, and tells the host to run an OAuth2
 * authorisation-code flow against Dropbox. CreateClient is the shared entry point used by the
 * actions and by CheckUserAuth. It rejects calls without interactive authorisation, builds a
 * session from the connection settings and the host's stored tokens, and blocks until the client
 * has connected. The lifecycle hooks do no work and report success.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Dropbox.Api.Files;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Dropbox.Service
{
    internal class Connector : IConnector
    {
        public string Id { get; } = "Dropbox";
        public string DisplayName { get; } = "Dropbox";
        public string Description { get; } = "Dropbox Connector";
        /// <summary>
        /// Each factory builds a provider bound to this connector, so the providers can call
        /// CreateClient.
        /// </summary>
        public void RegisterActions( IBasicContext context, IConnectorActions actions )
        {
            actions.RegsiterType<PriraTor.Connectors.Sdk.Service.Actions.IDownload, Actions.DocumentDownloadProvider>( () => new Actions.DocumentDownloadProvider( this ) );
            actions.RegsiterType<PriraTor.Connectors.Sdk.Service.Actions.IBrowse, Actions.DocumentAndFolderBrowseProvider>( () => new Actions.DocumentAndFolderBrowseProvider( this ) );
            actions.RegsiterType<PriraTor.Connectors.Sdk.Service.Actions.IUpload, Actions.UploadDocumentProvider>( () => new Actions.UploadDocumentProvider( this ) );
        }

        public bool SettingDefinitions( IContext context, ISettings setting_definitions )
        {
            return Settings.SettingDefinitions( context, setting_definitions );
        }

        /// <summary>
        /// Returns a status and, through client, a Dropbox client. client is assigned before
        /// connecting, so after a connection failure it holds an unconnected client; callers must
        /// check Status before using it. Exceptions, including a malformed Redirect URI from
        /// Settings.Load, are logged and returned as ConnectionFailedError.
        /// </summary>
        internal ActionResult CreateClient( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out IDropboxClient client )
        {
            client = null;

            try
            {
                // This check runs before settings are loaded, so a call without sign-in returns
                // AuthorizationRequiredError even when the connection settings are incomplete.
                if ( client_authorisation.Type == InteractiveAuthorisationTypes.None )
                {
                    context.LogDebugMessage( LogLevel.Error, "OAuth sign-in is required to perform this operation." );
                    return new ActionResult( StatusCodes.AuthorizationRequiredError, "OAuth sign-in is required to perform this operation." );
                }

                Settings settings = new Settings();
                settings.Load( connection_settings );

                OAuthClient oauth_client = new OAuthClient { ClientId = settings.ClientId, ClientSecret = settings.ClientSecret, RedirectUri = settings.RedirectUri };
                // The host-supplied client_authorisation is wrapped as the token store for the
                // session.
                ServiceTokenStore token_store = new ServiceTokenStore( client_authorisation );

                context.LogDebugMessage( LogLevel.Verbose, "Creating session: ClientId='" + oauth_client.ClientId + "'" );

                ServiceSession session = new ServiceSession( context, oauth_client, token_store );

                client = new DropboxClient( context, session, true );

                // The connect call is waited on synchronously with GetAwaiter().GetResult(). Any
                // exception therefore reaches the catch below unwrapped, not as an
                // AggregateException.
                var connect_result = client.ConnectAsync().GetAwaiter().GetResult();

                if( connect_result.Success )
                {
                    context.LogDebugMessage( LogLevel.Verbose, "Connection successful" );
                    return new ActionResult( StatusCodes.Success );
                }

                // The detailed error goes only to the log; the returned result carries a fixed
                // message.
                context.LogDebugMessage( LogLevel.Error, "Unable to connect to Dropbox. Status: " + connect_result.ErrorMessage );

                return new ActionResult( StatusCodes.ConnectionFailedError, "Connection unsuccesful" );
            }
            catch ( Exception ex )
            {
                context.LogException( LogLevel.Exception, ex );

                context.LogDebugMessage( LogLevel.Exception, "CreateClient Ex: " + ex.Message );

                return new ActionResult( StatusCodes.ConnectionFailedError, ex.Message );
            }
        }

        /// <summary>
        /// Checks the stored authorisation end to end: a successful connect is followed by a fetch
        /// of the root item (null id), and the check passes only if that fetch succeeds. Exceptions
        /// are returned as ConnectionFailedError without being logged here.
        /// </summary>
        public ActionResult CheckUserAuth( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation )
        {
            try
            {
                var client_result = CreateClient( context, connection_settings, client_authorisation, out IDropboxClient client );

                if ( client_result.Status != StatusCodes.Success )
                {
                    return client_result;
                }
                    
                context.LogDebugMessage( LogLevel.Verbose, "Attempting to get root folder" );

                var result = client.GetFileAsync( null ).GetAwaiter().GetResult();

                if ( result.Success )
                {
                    return new ActionResult( StatusCodes.Success );
                }

                return new ActionResult( StatusCodes.ConnectionFailedError, result.ErrorMessage );
            }
            catch ( Exception ex)
            {
                return new ActionResult( StatusCodes.ConnectionFailedError, ex.Message );
            }
        }

        /// <summary>
        /// Gives the host what it needs to start the OAuth2 authorisation-code flow, using the same
        /// client id, secret and redirect URI that CreateClient later uses. Settings.Load runs
        /// outside any try block here, so an invalid Redirect URI throws to the caller.
        /// </summary>
        public bool InteractiveAuthorisationParameters( IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters )
        {
            Settings settings = new Settings();
            settings.Load( connection_settings );

            authorisation_parameters.Type = InteractiveAuthorisationTypes.OAuth2;
            authorisation_parameters.OAuth2 = new OAuth2AuthorisationParameters
            {
                AuthorizationEndpointUri = new System.Uri( DropboxConstants.AUTHORISATION_ENDPOINT ),
                TokenEndpointUri = new System.Uri( DropboxConstants.TOKEN_ENDPOINT ),
                RedirectUri = settings.RedirectUri,
                ClientId = settings.ClientId,
                ClientSecret = settings.ClientSecret,
                GrantType = OAuth2GrantTypes.AuthorizationCode
            };

            return true;
        }

        /// <summary>
        /// Heartbeat, Load and Unload keep no state and always return true.
        /// </summary>
        public bool Heartbeat( IBasicContext context )
        {
            return true;
        }

        public bool Load( IBasicContext context, IServiceCollection service_collection )
        {
            return true;
        }

        public bool Unload( IBasicContext context )
        {
            return true;
        }

        /// <summary>
        /// Connection settings, read by Load with the keys that SettingDefinitions registers.
        /// </summary>
        private class Settings
        {
            public const string CLIENT_ID = "ClientId";
            public const string CLIENT_SECRET = "ClientSecret";
            public const string REDIRECT_URI = "RedirectUri";

            public string ClientId { get; private set; }
            public string ClientSecret { get; private set; }
            public Uri RedirectUri { get; private set; }

            public void Load( ISettings action_settings )
            {
                ClientId = action_settings[CLIENT_ID].Value;
                ClientSecret = action_settings[CLIENT_SECRET].Value;

                // System.Uri requires an absolute URI here, so an empty or relative value throws
                // UriFormatException.
                RedirectUri = new System.Uri( action_settings[REDIRECT_URI].Value );
            }

            /// <summary>
            /// The redirect URI default comes from DropboxConstants.REDIRECT_URL.
            /// </summary>
            public static bool SettingDefinitions( IContext context, ISettings setting_definitions )
            {
                // Client ID and secret default to empty, so they stay blank until the user fills
                // them in.
                setting_definitions.AddTextSetting( CLIENT_ID, "Client ID", "Client ID of the OAuth application registered for Dropbox", TextBoxValidations.None, "" );
                setting_definitions.AddTextSetting( CLIENT_SECRET, "Client Secret", "Client Secret of the OAuth application registered for Dropbox", TextBoxValidations.None, "" );
                setting_definitions.AddTextSetting( REDIRECT_URI, "Redirect URI", "Redirect URI (localhost only)", TextBoxValidations.None, DropboxConstants.REDIRECT_URL);

                return true;
            }
        }
    }
}
