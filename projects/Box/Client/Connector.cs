/*
 * Ties the connection settings to Box sign-in and client creation. SettingDefinitions declares the
 * OAuth app settings and a read-only token setting. That setting's browse button runs
 * OnBrowseSetting, which shows the Box sign-in window and stores the serialised token as the
 * setting's value. CreateClient later reads the token through a SettingTokenStore, builds a
 * session and a Box client, and connects. RegisterActions hands this connector to each action so
 * the actions can call CreateClient.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Box.Client.Actions;
using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.OAuth;

namespace PriraTor.Connectors.Box.Client
{
    /// <summary>
    /// Box connector's client half: the OAuth app of the connection and the token its sign-in keeps, the Box client
    /// its actions use, and the upload and metadata browse actions.
    /// </summary>
    public class Connector : IConnector
    {
        /// <summary>
        /// Keys of the connection settings, read back by OAuthClient and CreateClient.
        /// </summary>
        private const string CLIENT_ID = "ClientId";
        private const string CLIENT_SECRET = "ClientSecret";
        private const string REDIRECT_URI = "RedirectUri";
        private const string AUTHORISATION_TOKEN = "AuthorisationToken";

        public string Id { get; } = "Box";
        public string DisplayName { get; } = "Box";
        public string Description { get; } = "Box Connector";
        public string DocumentationPath { get; }

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<IAsyncUploadDocument, DocumentUpload>(() => new DocumentUpload(this),
                new ActionDescription("UploadDocument", "Upload Document", "Upload a document into a Box folder with metadata."));
            actions.RegisterType<IAsyncKfiBrowse, BrowseMetadataType>(() => new BrowseMetadataType(this),
                new ActionDescription("BrowseMetadataType", "Browse for Metadata Type", "Choose an enterprise metadata template."));
            // The two select browses share one action type and differ only in the field type their
            // SelectHandler serves.
            actions.RegisterType<IAsyncKfiBrowse, BrowseMetadataSelect>(() => new BrowseMetadataSelect(this, new SelectHandler(SelectHandler.ENUM)),
                new ActionDescription("BrowseMetadataSingleSelect", "Browse for Metadata Option", "Choose one option of a metadata template field."));
            actions.RegisterType<IAsyncKfiBrowse, BrowseMetadataSelect>(() => new BrowseMetadataSelect(this, new SelectHandler(SelectHandler.MULTI_SELECT)),
                new ActionDescription("BrowseMetadataMultiSelect", "Browse for Metadata Options", "Choose options of a multi-select metadata template field."));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            // The handler is attached to the connection settings here, and it acts only for the
            // token setting.
            connection_settings.SettingBrowsing += OnBrowseSetting;
            connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "Client ID of the OAuth application registered for Box");
            connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "Client Secret of the OAuth application registered for Box");
            connection_settings.AddTextSetting(REDIRECT_URI, "Redirect URI", "Redirect URI (localhost only)", default_value: BoxConstants.REDIRECT_URL);
            // Read-only, so the token comes only from the sign-in browse and is not typed in.
            connection_settings.AddBrowseSetting(AUTHORISATION_TOKEN, "OAuth Sign-In", "Sign in to Box", ConnectorBrowseButtons.BrowseButton, ConnectorEditModes.ReadOnly);
            return true;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();
            return ActionResult.OK;
        }

        public ActionResult Unload(IBasicContext context)
        {
            return ActionResult.OK;
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.OK;
        }

        private static OAuthClient OAuthClient(ISettings connection_settings)
        {
            // new Uri throws UriFormatException for an empty or malformed redirect value. Both
            // callers catch that exception and report it to the user.
            return new OAuthClient
            {
                ClientId = connection_settings[CLIENT_ID].Value,
                ClientSecret = connection_settings[CLIENT_SECRET].Value,
                RedirectUri = new Uri(connection_settings[REDIRECT_URI].Value)
            };
        }

        private static IAuthorizationProvider AuthorisationProvider()
        {
            // Uses an authorisation-code grant against the BoxConstants endpoints. Those endpoints
            // are recomputed from BOX_SERVER_URL on each call, so a change to that variable
            // applies to the next provider built.
            return AuthorizationProviderFactory.Create(GrantTypes.AuthorizationCode,
                new AuthorizationServer(new Uri(BoxConstants.AUTHORISATION_ENDPOINT), new Uri(BoxConstants.TOKEN_ENDPOINT)));
        }

        /// <summary>
        /// Builds and connects a Box client on the connection's signed-in token (refreshed into the setting when due;
        /// without one the user signs in). False, with the reason shown to the user, when it can't connect.
        /// </summary>
        internal bool CreateClient(IContext context, ISettings connection_settings, out IBoxClient client)
        {
            client = null;
            try
            {
                var oauth_client = OAuthClient(connection_settings);
                // Reads the token that OnBrowseSetting serialised into this setting.
                var token_store = new SettingTokenStore(context, connection_settings[AUTHORISATION_TOKEN]);
                context.LogDebugMessage(LogLevel.Debug, $"Creating session: ClientId='{oauth_client.ClientId}'");
                var session = new ClientSession(context, oauth_client, token_store, AuthorisationProvider(), SafeWindowHandle.FromWindow(context.OwnerWindow));
                client = new BoxClient(context, session, true);

                // CreateClient is synchronous, so the connect is waited on here.
                var result = client.ConnectAsync().GetAwaiter().GetResult();
                if (result.Success)
                {
                    return true;
                }
                // On failure, client still holds the unconnected instance, so callers must go by
                // the return value alone.
                context.LogUserErrorMessage("Unable to connect to Box: " + result.ErrorMessage);
            }
            catch (Exception ex)
            {
                // Any exception, including a bad redirect URI or a failed connect, is logged and
                // shown to the user, and false is returned.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("CreateClient Ex: " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// The OAuth Sign-In button: the Box sign-in window, whose token becomes the setting's value.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            // The event fires for browses of any connection setting, but only the token setting is
            // handled.
            if (e.CurrentSetting.Id != AUTHORISATION_TOKEN)
            {
                return;
            }
            try
            {
                // Builds the OAuth client from the settings carried by the event, and blocks until
                // the sign-in window returns.
                var token = OAuthUtil.ShowLoginWindowAndGetAccessTokenAsync(e.Context, OAuthClient(e.ActionSettings), AuthorisationProvider(),
                    SafeWindowHandle.FromWindow(e.Context.OwnerWindow), null).GetAwaiter().GetResult();
                if (token == null)
                {
                    // A null token cancels the browse instead of storing an empty value.
                    e.Cancel = true;
                    return;
                }
                // The token is stored as serialised text, the form SettingTokenStore reads back in
                // CreateClient.
                e.NewValue = TokenSerializer.Serialize(token);
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex);
                e.Context.LogUserErrorMessage("OnBrowseSetting Ex: " + ex.Message);
                // Errors cancel the browse too, and NewValue is left unset.
                e.Cancel = true;
            }
        }
    }
}
