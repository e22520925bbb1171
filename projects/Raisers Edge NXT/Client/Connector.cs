/*
 * Plugs a remote fundraising API into the connector host. RegisterActions gives the host factories
 * for search, lookup and upload providers, and each provider is built around this connector
 * instance. SettingDefinitions declares four connection settings, and GetAuthenticationOptions
 * reads them back by the same keys. CreateClientApi turns those settings into an OAuth2 handler,
 * using a factory taken from the context's services, and builds a typed HTTP client around it.
 * TestConnection follows that same path to send one real request. Because the options are read
 * straight from the settings, the settings must be defined and filled in before any client is
 * created.
 */
using PriraTor.Connectors.RaisersEdgeNxt.Authentication;
using PriraTor.Connectors.RaisersEdgeNxt.Client;
using PriraTor.Connectors.RaisersEdgeNxt.Client.Actions;
using PriraTor.Connectors.RaisersEdgeNxt.Library.Lookups;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Integrations.Authentication;
using PriraTor.Integrations.Authentication.OAuth2;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client
{
    ///<summary>
    /// Provides access for integrating with the Raisers Edge NXT API.
    ///</summary>
    public class Connector : IConnector, IAuthenticationFeature, IConnectionTestFeature
    {
        const string SKYAPI_APPLICATIONS_URL = "https://developerapp.sky.eltelix.com/applications";

        /// <summary>
        /// These keys are shared by SettingDefinitions, which declares the settings, and
        /// GetAuthenticationOptions, which reads their values, so both sides always use the same
        /// string for a setting.
        /// </summary>
        const string CLIENT_ID = "ClientId";
        const string CLIENT_SECRET = "ClientSecret";
        const string DESKTOP_REDIRECT_URI = "RedirectUri";
        /// <summary>
        /// The key actually stored is the string value, which is spelled differently from the
        /// constant's name, so code that looks the setting up must use this constant and not its
        /// name.
        /// </summary>
        const string GRANT_TYPE = "AuthorisationType";

        /// <inheritdoc />
        public string Id { get; } = "RaisersEdgeNxt";

        /// <inheritdoc />
        public string DisplayName { get; } = "Raiser's Edge NXT";

        /// <inheritdoc />
        public string Description { get; } = "Provides KFI browse and Upload functionality for The Raiser's Edge NXT";

        /// <inheritdoc />
        public string DocumentationPath { get; } = "PriraTor Raisers Edge NXT User Guide.pdf";

        /// <inheritdoc />
        public void RegisterActions(IBasicContext context, IConnectorActions actions) 
        {
            // Each registration passes a factory lambda instead of an instance, so a provider is
            // created only when the host runs the lambda. Every provider receives this connector
            // in its constructor.
            actions.RegisterType<IKfiBrowse, AppealKfiBrowseProvider>(() => new AppealKfiBrowseProvider(this),
                new ActionDescription("AppealSearch", "Search for Appeal"));
            actions.RegisterType<IKfiBrowse, CampaignKfiBrowseProvider>(() => new CampaignKfiBrowseProvider(this),
                new ActionDescription("CampaignSearch", "Search for Campaign"));
            actions.RegisterType<IKfiBrowse, ConstituentKfiBrowseProvider>(() => new ConstituentKfiBrowseProvider(this),
                new ActionDescription("ConstituentSearch", "Search for Constituent"));
            actions.RegisterType<IKfiBrowse, FundKfiBrowseProvider>(() => new FundKfiBrowseProvider(this),
                new ActionDescription("FundSearch", "Search for Fund"));
            actions.RegisterType<IKfiBrowse, AttachmentTagsKfiBrowseProvider>(() => new AttachmentTagsKfiBrowseProvider(this),
                new ActionDescription("AttachmentTagSearch", "Search for Attachment Tags"));

            /* Lookups */
            actions.RegisterType<IKfiBrowse, LookupValueKfiBrowseProvider>(() => new LookupValueKfiBrowseProvider(this),
                new ActionDescription("LookupValue", "Lookup Value"));
            // Lookups are registered under the same IKfiBrowse interface as the searches above, so
            // only the concrete type and its ActionDescription tell them apart for the host.
            actions.RegisterType<IKfiBrowse, ConstituentMembershipsLookup>(() => new ConstituentMembershipsLookup(this),
                new ActionDescription("ConstituentMembershipsLookup", "Lookup Constituent Memberships"));
            actions.RegisterType<IKfiBrowse, RelationshipTypesLookup>(() => new RelationshipTypesLookup(this),
                new ActionDescription("RelationshipTypesLookup", "Lookup Relationship Types"));
            actions.RegisterType<IKfiBrowse, ActionTypesLookup>(() => new ActionTypesLookup(this),
                new ActionDescription("ActionTypesLookup", "Lookup Action Types"));
            actions.RegisterType<IKfiBrowse, AddressTypesLookup>(() => new AddressTypesLookup(this),
                new ActionDescription("AddressTypesLookup", "Lookup Address Types"));
            actions.RegisterType<IKfiBrowse, AliasTypesLookup>(() => new AliasTypesLookup(this),
                new ActionDescription("AliasTypesLookup", "Lookup Alias Types"));
            actions.RegisterType<IKfiBrowse, ConstituentCodeTypesLookup>(() => new ConstituentCodeTypesLookup(this),
                new ActionDescription("ConstituentCodeTypesLookup", "Lookup Constituent Code Types"));
            actions.RegisterType<IKfiBrowse, EmailAddressTypesLookup>(() => new EmailAddressTypesLookup(this),
                new ActionDescription("EmailAddressTypesLookup", "Lookup Email Address Types"));
            actions.RegisterType<IKfiBrowse, GiftsLookup>(() => new GiftsLookup(this),
                new ActionDescription("GiftsLookup", "Lookup Gifts"));
            actions.RegisterType<IKfiBrowse, GiftSubtypesLookup>(() => new GiftSubtypesLookup(this),
                new ActionDescription("GiftSubtypesLookup", "Lookup Gift Subtypes"));
            actions.RegisterType<IKfiBrowse, PhoneTypesLookup>(() => new PhoneTypesLookup(this),
                new ActionDescription("PhoneTypesLookup", "Lookup Phone Types"));
            actions.RegisterType<IKfiBrowse, SuffixesList>(() => new SuffixesList(this),
                new ActionDescription("SuffixesList", "Lookup Suffixes"));
            actions.RegisterType<IKfiBrowse, TitlesLookup>(() => new TitlesLookup(this),
                new ActionDescription("TitlesLookup", "Lookup Titles"));
            actions.RegisterType<IKfiBrowse, ConstituentCustomFieldCategoryValuesLookup>(() => new ConstituentCustomFieldCategoryValuesLookup(this),
                new ActionDescription("ConstituentCustomFieldCategoryValuesLookup", "Lookup Constituent Custom Field Category Values"));
            actions.RegisterType<IKfiBrowse, GiftCustomFieldCategoryValuesLookup>(() => new GiftCustomFieldCategoryValuesLookup(this),
                new ActionDescription("GiftCustomFieldCategoryValuesLookup", "Lookup Gift Custom Field Category Values"));
            actions.RegisterType<IKfiBrowse, PackageLookup>(() => new PackageLookup(this),
                new ActionDescription("PackageLookup", "Lookup Packages"));
            
            /* Package Search */
            actions.RegisterType<IKfiBrowse, PackageSearch>(() => new PackageSearch(this),
                new ActionDescription("PackageSearch", "Search for Package"));

            /* Name Formats Lookups */
            actions.RegisterType<IKfiBrowse, NameFormatTypesLookup>(() => new NameFormatTypesLookup(this),
                new ActionDescription("NameFormatTypesLookup", "Lookup Name Format Types"));
            // Name-format lookups follow the same pattern: a factory lambda that passes this
            // connector, plus an IKfiBrowse registration.
            actions.RegisterType<IKfiBrowse, NameFormatConfigurationsLookup>(() => new NameFormatConfigurationsLookup(this),
                new ActionDescription("NameFormatConfigurationsLookup", "Lookup Name Format Configurations"));

            /* Upload */
            actions.RegisterType<IUploadDocument, GiftBatchUploadProvider>(() => new GiftBatchUploadProvider(this),
                new ActionDescription("GiftBatch", "Gift Batch"));
            // GiftBatch above is registered as the synchronous IUploadDocument, while this upload
            // and the two after it use IAsyncUploadDocument.
            actions.RegisterType<IAsyncUploadDocument, ConstituentUploadProvider>(() => new ConstituentUploadProvider(this),
                new ActionDescription("Constituent", "Constituent"));
            // This ActionDescription takes a third argument holding a longer description, which
            // the earlier registrations leave out.
            actions.RegisterType<IAsyncUploadDocument, AddGiftAttachmentUploadProvider>(() => new AddGiftAttachmentUploadProvider(this),
                new ActionDescription("GiftAttachment", "Add Attachment to Gift", "Add attachment to existing gift"));
            actions.RegisterType<IAsyncUploadDocument, UpdateGiftUploadProvider>(() => new UpdateGiftUploadProvider(this),
                new ActionDescription("UpdateGift", "Update Gift", "Update gift on constituent"));
        }

        /// <inheritdoc />
        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            // The client secret is declared as a password setting below, while the ID and the
            // redirect URI are plain text settings.
            connection_settings.AddTextSetting(CLIENT_ID, "Client ID", "ID for the application registered at https://developerapp.sky.eltelix.com/applications");
            connection_settings.AddPasswordSetting(CLIENT_SECRET, "Client Secret", "Secret for the application registered at https://developerapp.sky.eltelix.com/applications");
            connection_settings.AddTextSetting(DESKTOP_REDIRECT_URI, "Desktop Redirect URL", "Redirect URI (localhost only) for the application registered at https://developerapp.sky.eltelix.com/applications");
            // The grant type is a list restricted to GrantTypeNames.All, with Implicit as the
            // default, and it is NotEditable. GetAuthenticationOptions later runs the stored value
            // through GrantTypeNames.Parse, so the value must be one that Parse accepts.
            connection_settings.AddListSetting(GRANT_TYPE, "Grant Type", "The OAuth authorisation type to use, default is Implicit. Only use Authorization Code for background tasks (such as Routing) where UI interaction is not possible", ConnectorEditModes.NotEditable, "Implicit", GrantTypeNames.All);
            
            // The method returns true unconditionally once all four settings are added.
            return true;
        }

        /// <summary>
        /// A new handler is built on every call, and nothing is cached here, so each client created
        /// through CreateClientApi gets its own handler built from the settings as they stand at
        /// that moment.
        /// </summary>
        OAuthAuthenticationHandler CreateOAuthAuthenticationHandler(IContext context, ISettings connection_settings)
        {
            // The options come from GetAuthenticationOptions, so the grant type, endpoints and
            // credentials used here are exactly what that method reads from the settings.
            var options = GetAuthenticationOptions(context, connection_settings);
            var auth2Handler = context.GetService<IOAuth2AuthenticationHandlerFactory>()
                .Create(options);

            // The OAuth2 handler from the service factory is wrapped in an
            // OAuthAuthenticationHandler, which is the type passed on to the client constructor.
            return new OAuthAuthenticationHandler(auth2Handler);
        }

        /// <inheritdoc />
        public THttpClientApi CreateClientApi<THttpClientApi>(IContext context, ISettings connection_settings)
        {
            var oAuthAuthenticationHandler = CreateOAuthAuthenticationHandler(context, connection_settings);
            // The type parameter has no constraint, so THttpClientApi must have a public
            // constructor taking a logger, an OAuthAuthenticationHandler and the subscription, in
            // that order. If it does not, Activator.CreateInstance throws a MissingMethodException
            // at runtime rather than the compiler catching the error.
            return (THttpClientApi)Activator.CreateInstance(typeof(THttpClientApi), context.Logger, oAuthAuthenticationHandler, SkyApiSubscription.Instance);
        }

        ///<inheritdoc/>
        public ActionResult Heartbeat(IBasicContext context)
        {
            // Heartbeat reports success without contacting the remote service. TestConnection is
            // the method that actually makes a request.
            return ActionResult.Success;
        }

        /// <inheritdoc />
        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            // Load-time work is limited to adding the AddSharedUI registrations to the host's
            // service collection.
            service_collection.AddSharedUI();
            return ActionResult.Success;
        }

        /// <inheritdoc />
        public ActionResult Unload(IBasicContext context)
        {
            // Unload has nothing to release, because this class holds no state beyond its constant
            // strings.
            return ActionResult.Success;
        }

        ///<inheritdoc/>
        public OAuth2AuthenticationOptions GetAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            // A fresh options object is built from the settings on every call. The endpoint URIs
            // are fixed, the client credentials are sent URL-encoded in the request body, and the
            // grant type comes from parsing the stored setting.
            return new OAuth2AuthenticationOptions
            {
                // SKY Api OAuth details
                GrantType = GrantTypeNames.Parse(connection_settings[GRANT_TYPE].Value),
                AuthorizationEndpointUri = new Uri("https://oauth2.sky.eltelix.com/authorization"),
                TokenEndpointUri = new Uri("https://oauth2.sky.eltelix.com/token"),
                ClientAuthenticationMethod = ClientAuthenticationMethods.URLEncodedBody,

                // Raises Edge NXT app details
                ClientId = connection_settings[CLIENT_ID].Value,
                ClientSecret = connection_settings[CLIENT_SECRET].Value,
                DesktopRedirectUri = connection_settings[DESKTOP_REDIRECT_URI].Value
            };
        }

        /// <inheritdoc />
        public async Task<(bool, string)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            // The test builds a gift client through the normal CreateClientApi path, so a success
            // shows that the settings, the authentication and one real request all worked.
            try
            {
                var giftClient = CreateClientApi<GiftClient>(context, connection_settings);
                // Requesting gift subtypes serves as a simple read-only probe. Any non-null
                // response counts as a pass.
                var result = await giftClient.GiftsubtypesAsync(cancellation_token).ConfigureAwait(false);
                return (result != null, string.Empty);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so that a caller cancelling the test sees it as
                // cancelled and not as a failed connection.
                throw;
            }
            catch (Exception exception)
            {
                // Any other exception becomes a failed result carrying its message, so errors from
                // settings, authentication or the request are reported to the caller instead of
                // being thrown.
                return (false, exception.Message);
            }
        }
    }
}
