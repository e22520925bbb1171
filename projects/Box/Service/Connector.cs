/*
 * Defines the Box connector: it declares the OAuth connection settings, registers the browse,
 * download, lookup and upload providers, and builds connected clients for them. CreateClient is
 * the shared entry point the providers call on each request. It turns the host's authorisation
 * into a token-backed session, wraps that in a BoxClient and connects before handing the client
 * out. CheckUserAuth and InteractiveAuthorisationParameters read the same three settings; the
 * latter uses them to tell the host how to run the OAuth2 sign-in. The lifecycle hooks perform no
 * work and report success.
 */
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Box.Service.Actions;
using PriraTor.Connectors.Sdk.OAuth;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;

namespace PriraTor.Connectors.Box.Service
{
    class Connector : IConnector
    {
        public string Id { get; } = "Box";
        public string DisplayName { get; } = "Box";
        public string Description { get; } = "Box Connector";

        /// <summary>
        /// Holds the three OAuth values; Load reads them under the constant keys that
        /// SettingDefinitions declares.
        /// </summary>
        private class Settings
        {
            public const string CLIENT_ID = "ClientId";
            public const string CLIENT_SECRET = "ClientSecret";
            public const string REDIRECT_URI = "RedirectUri";

            public string ClientId { get; private set; }
            public string ClientSecret { get; private set; }
            public Uri RedirectUri { get; private set; }

            public void Load(ISettings action_settings)
            {
                ClientId = action_settings[CLIENT_ID].Value;
                ClientSecret = action_settings[CLIENT_SECRET].Value;
                // new Uri throws if the stored value is null or not a valid absolute URI, so a bad
                // redirect setting fails whichever operation loaded it.
                RedirectUri = new Uri(action_settings[REDIRECT_URI].Value);
            }

            public static bool SettingDefinitions(IContext context, ISettings setting_definitions)
            {
                setting_definitions.AddTextSetting(CLIENT_ID, "Client ID", "Client ID of the OAuth application registered for Box", TextBoxValidations.Required);
                setting_definitions.AddTextSetting(CLIENT_SECRET, "Client Secret", "Client Secret of the OAuth application registered for Box", TextBoxValidations.Required);
                // The redirect box is pre-filled with BoxConstants.REDIRECT_URL as its default
                // value.
                setting_definitions.AddTextSetting(REDIRECT_URI, "Redirect URI", "Redirect URI (localhost only)", TextBoxValidations.Required, BoxConstants.REDIRECT_URL);

                return true;
            }
        }

        /// <summary>
        /// Each factory closes over this connector so every provider can call CreateClient; four
        /// providers are registered under ILookup, and LookupMetadataType alone goes through
        /// RegisterType with an explicit ActionDescription.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegsiterType<Sdk.Service.Actions.IDownload, DocumentDownloadProvider>(() => new DocumentDownloadProvider(this));
            actions.RegsiterType<Sdk.Service.Actions.IBrowse, DocumentAndFolderBrowseProvider>(() => new DocumentAndFolderBrowseProvider(this));
            actions.RegsiterType<Sdk.Service.Actions.ILookup, LookupMetadataAttributeProvider>(() => new LookupMetadataAttributeProvider(this));
            actions.RegsiterType<Sdk.Service.Actions.ILookup, LookupMetadataMultiSelectProvider>(() => new LookupMetadataMultiSelectProvider(this));
            actions.RegsiterType<Sdk.Service.Actions.ILookup, LookupMetadataSingleSelectProvider>(() => new LookupMetadataSingleSelectProvider(this));
            actions.RegisterType<Sdk.Service.Actions.ILookup, LookupMetadataType>(() => new LookupMetadataType(this), new Sdk.ActionDescription("MetadataType", "Lookup Metadata Type", "Lists the enterprise's metadata templates."));
            actions.RegsiterType<Sdk.Service.Actions.IUpload, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return Settings.SettingDefinitions(context, setting_definitions);
        }

        /// <summary>
        /// Builds and connects a client for one request; the out parameter forces a synchronous
        /// signature, since async methods cannot declare out parameters, which is why ConnectAsync
        /// is waited on with GetResult.
        /// </summary>
        internal Sdk.Service.ActionResult CreateClient(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out IBoxClient client)
        {
            // Assigning null first gives the out parameter a value on every path; after a failed
            // connect it still holds the unconnected client, so callers must rely on the returned
            // status, not on a null check.
            client = null;

            try
            {
                // With no interactive sign-in there are no tokens to use, so the result is
                // AuthRequired rather than AuthError.
                if (client_authorisation.Type == InteractiveAuthorisationTypes.None)
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"OAuth sign-in is required to perform this operation.");
                    return new ActionResult(StatusCodes.AuthRequired, "OAuth sign-in is required to perform this operation.");
                }

                Settings settings = new Settings();
                settings.Load(connection_settings);

                var oauth_client = new OAuthClient
                {
                    ClientId = settings.ClientId,
                    ClientSecret = settings.ClientSecret,
                    RedirectUri = settings.RedirectUri
                };

                var token_store = new ServiceTokenStore(client_authorisation);

                context.LogDebugMessage(Sdk.Core.LogLevel.Diagnostic, $"Creating session: ClientId='{oauth_client.ClientId}'");
                var session = new ServiceSession(context, oauth_client, token_store);

                client = new BoxClient(context, session, false);

                var client_result = client.ConnectAsync().GetAwaiter().GetResult();

                if (client_result.Success)
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Diagnostic, "Connection successful");
                    return new ActionResult(StatusCodes.Success);
                }
                else
                {
                    context.LogDebugMessage(Sdk.Core.LogLevel.Warning, $"Unable to connect to Box. Status: {client_result.ErrorMessage}");
                    // The Box error text goes only to the log; the returned result carries a fixed
                    // message.
                    return new ActionResult(StatusCodes.AuthError, "Connection unsuccesful");
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a malformed redirect URI raised by Load, are both logged and
                // returned as AuthError with the exception text.
                context.LogException(Sdk.Core.LogLevel.Error, ex, false);
                context.LogDebugMessage(Sdk.Core.LogLevel.Error, $"CreateClient Ex: {ex.Message}");
                return new ActionResult(StatusCodes.AuthError, ex.Message);
            }
        }

        /// <summary>
        /// Checks sign-in in two stages: a failed CreateClient status is returned as is, then a
        /// root folder fetch confirms the session can actually read data.
        /// </summary>
        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            try
            {
                var status = CreateClient(context, connection_settings, client_authorisation, out var box_client);
                if (status.Status != StatusCodes.Success)
                {
                    return status;
                }

                // Asking for the root folder is the best we can do to determine if we have a valid OAuth session
                context.LogDebugMessage(Sdk.Core.LogLevel.Diagnostic, $"Attempting to get root folder");

                var result = box_client.GetFolderAsync(BoxConstants.ROOT_ID).GetAwaiter().GetResult();
                if (result.Success)
                {
                    return new ActionResult(StatusCodes.Success);
                }
                else
                {
                    return new ActionResult(StatusCodes.AuthError, result.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                // Unlike CreateClient, this path does not log the exception; it only returns it as
                // AuthError.
                return new ActionResult(StatusCodes.AuthError, ex.Message);
            }
        }

        /// <summary>
        /// Settings are loaded outside any try block, so an unreadable redirect URI propagates from
        /// here as an exception; the endpoints come from BoxConstants and the client values from
        /// the connection settings, with the Explicit grant type.
        /// </summary>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            Settings settings = new Settings();
            settings.Load(connection_settings);

            authorisation_parameters.Type = InteractiveAuthorisationTypes.OAuth2;
            authorisation_parameters.OAuth2 = new OAuth2AuthorisationParameters
            {
                AuthorizationEndpointUri = new Uri(BoxConstants.AUTHORISATION_ENDPOINT),
                TokenEndpointUri = new Uri(BoxConstants.TOKEN_ENDPOINT),
                RedirectUri = settings.RedirectUri,
                ClientId = settings.ClientId,
                ClientSecret = settings.ClientSecret,
                GrantType = OAuth2GrantTypes.Explicit
            };
            return true;
        }

        /// <summary>
        /// Heartbeat, Load and Unload do no work, and Load registers nothing in service_collection.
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

    }
}
