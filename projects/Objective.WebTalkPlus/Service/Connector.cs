/*
 * Connector entry point for the host: it names itself, registers the search and lookup actions,
 * defines the connection settings and makes API clients. Each action gets this instance as its
 * IApiClientFactory, so every action call builds its client from the current settings and caller
 * authorisation through the explicit CreateApiClient. Load, Unload, Heartbeat and CheckUserAuth do
 * no work and report success.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Authentication;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Service.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using ILookup = PriraTor.Connectors.Sdk.Service.Actions.ILookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.ObjectiveEcmApi;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Service
{
    /// <summary>
    /// The Objective WebTalk Plus service connector: the object search and lookup actions, each call with an API client of
    /// the connection settings (an OpenID Connect connection uses the caller's token).
    /// </summary>
    internal class Connector : IConnector, IApiClientFactory
    {
        public string Id => "ObjectiveWebTalkPlus";

        public string DisplayName => "Objective WebTalk Plus";

        public string Description => "Objective ECM (WebTalk Plus REST API) Connector";

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Registration holds factories, not instances; each action they create receives this
            // connector to build its clients.
            actions.RegisterType<ISearch, ObjectSearch>(() => new ObjectSearch(this),
                new ActionDescription(nameof(ObjectSearch), "Object Search", "Search objects of a type by their fields, under a parent."));
            actions.RegisterType<ILookup, LookupObjectProperties>(() => new LookupObjectProperties(this),
                new ActionDescription(nameof(LookupObjectProperties), "Lookup Object Properties", "Find objects by a metadata query and return their properties."));
        }

        /// <summary>
        /// Setting ids come from EcmConnection so ReadOptions finds these values; the type list
        /// defaults to Basic.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(EcmConnection.SERVER_URL, "Server URL", "Address of the Objective ECM REST API");
            connection_settings.AddListSetting(EcmConnection.AUTHENTICATION_TYPE, "Authentication Type", "How to sign in", AuthenticationTypeNames.Basic, AuthenticationTypeNames.All);
            connection_settings.AddTextSetting(EcmConnection.USERNAME, "User Name", "Objective user name");
            connection_settings.AddPasswordSetting(EcmConnection.PASSWORD, "Password", "Objective password");
            connection_settings.AddTextSetting(EcmConnection.DOMAIN, "Domain", "Windows domain (Windows authentication)");
            connection_settings.AddCheckBoxSetting(EcmConnection.IGNORE_SSL_CERTIFICATE_ERRORS, "Ignore SSL Certificate Errors", "Accept any server certificate");
            return true;
        }

        ActionResult IApiClientFactory.CreateApiClient(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out EcmHttpClient client)
        {
            client = null;
            try
            {
                // A setting that is absent reads as null; ReadOptions then treats an empty type as
                // Basic, while a missing URL throws into the catch below.
                var options = EcmConnection.ReadOptions(id => connection_settings[id]?.Value);
                // The caller's authorisation is wrapped so an OpenID Connect client can use its
                // token; the other types ignore it.
                client = EcmConnection.CreateClient(options, new ClientAuthorisationAuthenticationHandler(client_authorisation));
                return new ActionResult(StatusCodes.OK, (string)null);
            }
            catch (Exception ex)
            {
                // Any failure while reading options or building the client leaves client null and
                // returns ConnectionFailed with the exception's message, so actions must check the
                // result before using the client.
                context.Logger.LogWarning(ex, "Connecting to Objective failed");
                return new ActionResult(StatusCodes.ConnectionFailed, "Unable to connect to Objective: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns OK without checking anything against the server.
        /// </summary>
        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation) => new ActionResult(StatusCodes.OK, (string)null);

        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters) => false;

        public bool Load(IBasicContext context, IServiceCollection service_collection) => true;

        public bool Unload(IBasicContext context) => true;

        public bool Heartbeat(IBasicContext context) => true;
    }
}
