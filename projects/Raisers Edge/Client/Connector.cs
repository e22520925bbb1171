/*
 * Connector plugs Raiser's Edge into the connector SDK. It registers browse and upload actions,
 * declares the username, password and database-number settings, and turns those settings into a
 * cached RESession. Load must run before any other member that touches sessions, because it
 * fetches the shared SessionManager used by GetOrCreateSession, Heartbeat, TestConnection and
 * Unload. Session lookups go through InternalGetOrCreateSession, which parses the settings and
 * hands caching and connecting to SessionManager. Heartbeat drops sessions that are no longer
 * connected, and Unload removes every session before disposing the manager.
 */
using PriraTor.Connectors.RaisersEdge.Client.Actions;
using PriraTor.Connectors.RaisersEdge.Common;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.RaisersEdge.Client
{
    public class Connector : IConnector, IConnectionTestFeature
    {
        /// <summary>
        /// Each key is also the display label for its setting, except DatabaseNumber, which is
        /// shown as "Database Number".
        /// </summary>
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string DATABASE_NUMBER = "DatabaseNumber";

        public string Id { get; } = "RaisersEdge";
        public string DisplayName { get; } = "Raiser's Edge";
        public string Description { get; } = "Provides KFI browse and Upload functionality for The Raiser's Edge";
        public string DocumentationPath { get; } = "PriraTor_Raisers_Edge_User_Guide.pdf";

        /// <summary>
        /// Assigned in Load from SessionManagerFactory, which hands out a single instance, so every
        /// Connector shares one session cache. It is null until Load runs.
        /// </summary>
        SessionManager _sessionManager;

        /// <summary>
        /// Registers seven browse actions under IKfiBrowse and four upload providers under
        /// IUploadDocument. Each factory lambda builds a new action and passes this connector to
        /// its constructor.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<IKfiBrowse, KfiBrowseAppealPackages>(() => new KfiBrowseAppealPackages(this)
                , new ActionDescription("BrowseAppealPackages", "Browse for Appeal Package", "Browse for an Appeal Package."));

            actions.RegisterType<IKfiBrowse, KfiBrowseAppeals>(() => new KfiBrowseAppeals(this)
                , new ActionDescription("BrowseAppeals", "Browse for Appeal", "Browse for an Appeal."));

            actions.RegisterType<IKfiBrowse, KfiBrowseCampaigns>(() => new KfiBrowseCampaigns(this)
                , new ActionDescription("BrowseCampaigns", "Browse for Campaign", "Browse for a Campaign."));

            actions.RegisterType<IKfiBrowse, KfiBrowseCodeTableEntries>(() => new KfiBrowseCodeTableEntries(this)
                , new ActionDescription("CodeTableEntries", "Select Table Entry", "Select a code table entry."));

            actions.RegisterType<IKfiBrowse, KfiBrowseConstituents>(() => new KfiBrowseConstituents(this)
                , new ActionDescription("BrowseConstituents", "Browse for Constituent", "Browse for a constituent."));

            actions.RegisterType<IKfiBrowse, KfiBrowseFunds>(() => new KfiBrowseFunds(this)
                , new ActionDescription("BrowseFunds", "Browse for Fund", "Browse for a Fund."));

            actions.RegisterType<IKfiBrowse, KfiBrowseLookupValues>(() => new KfiBrowseLookupValues(this)
                , new ActionDescription("LookupValues", "Lookup Values", "Lookup entity property values."));

            actions.RegisterType<IUploadDocument, GiftBatchUploadProvider>(() => new GiftBatchUploadProvider(this)
                , new ActionDescription("GiftBatch", "Gift Batch"));

            actions.RegisterType<IUploadDocument, BasicGiftBatchUploadProvider>(() => new BasicGiftBatchUploadProvider(this)
                , new ActionDescription("GiftBatchBasic", "Gift Batch (Basic)"));

            actions.RegisterType<IUploadDocument, ConstituentUploadProvider>(() => new ConstituentUploadProvider(this)
                , new ActionDescription("Constituent", "Constituent"));

            actions.RegisterType<IUploadDocument, BasicConstituentUploadProvider>(() => new BasicConstituentUploadProvider(this)
                , new ActionDescription("ConstituentBasic", "Constituent (Basic)"));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(USERNAME, USERNAME, "Enter the username to use when connecting to the RE database, or leave blank to prompt for a login.");
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password to use when connecting to the RE database, or leave this and the username blank to prompt for a login.");
            // InternalGetOrCreateSession still parses this value with Int32.TryParse instead of
            // relying on the Integer validation declared here, so a blank or non-numeric stored
            // value is rejected when connecting.
            connection_settings.AddTextSetting(DATABASE_NUMBER, "Database Number", "Enter the number of the database to connect to, this is usually 1.\n\nNote: the sample database is 50.", ConnectorTextBoxValidations.Integer);
            return true;
        }

        /// <summary>
        /// Wraps InternalGetOrCreateSession for callers that want a bool and an out session. On
        /// failure it also reports the returned message to the user. re_session is whatever the
        /// inner call produced, and it is null when the database number did not parse.
        /// </summary>
        internal bool GetOrCreateSession(IContext context, ISettings connection_settings, out RaisersEdge.Library.RESession re_session)
        {
            var (success, error_message, session) = InternalGetOrCreateSession(context, connection_settings);
            re_session = session;

            if (!success)
            {
                context.LogUserErrorMessage(error_message);
            }

            return success;
        }

        /// <summary>
        /// Returns (success, message, session). For example, DatabaseNumber "50" parses to 50 and
        /// the method goes on to the cache. "" or "one" fails here with a message and a null
        /// session before any session is looked up. When SessionManager.GetSession fails, the
        /// message is empty, because GetSession has already logged the error for the user.
        /// </summary>
        internal (bool, string, RaisersEdge.Library.RESession) InternalGetOrCreateSession(IContext context, ISettings connection_settings)
        {
            RaisersEdge.Library.RESession re_session = null;

            if (!Int32.TryParse(connection_settings[DATABASE_NUMBER].Value ,out int database_number))
            {
                context.Logger.LogWarning("A valid database number is required to connect to Raiser's Edge");
                return (false, "A valid database number is required to connect to Raiser's Edge", null);
            }

            // Placeholders are expanded before the cache is searched, so sessions are matched on
            // the resolved username and password. Only the password expansion includes secure
            // placeholders.
            var settings = new ConnectionSettings(context.ReplacePlaceholders(connection_settings[USERNAME].Value),
                                                  context.ReplacePlaceholders(connection_settings[PASSWORD].Value, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true }),
                                                  database_number);

            return (_sessionManager.GetSession(context, settings, out re_session), string.Empty, re_session);
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            // Disposes each cached session that reports it is no longer connected. This method
            // returns Success even if a removal threw, because RemoveExpired logs and swallows
            // those exceptions.
            _sessionManager.RemoveExpired(context.Logger);
            return ActionResult.Success;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();
            _sessionManager = SessionManagerFactory.GetInstance();
            return ActionResult.Success;
        }

        public ActionResult Unload(IBasicContext context)
        {
            // The manager is shared through SessionManagerFactory, so this empties the cache for
            // every Connector instance, not just this one.
            _sessionManager.RemoveAll(context.Logger);
            _sessionManager.Dispose();
            return ActionResult.Success;
        }

        public Task<(bool, string)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            try
            {
                // Clearing the cache first makes the test open a new connection with the given
                // settings instead of reusing a cached one. The finally block clears it again so
                // the test session is not left for later actions. All work is synchronous, and the
                // result is wrapped in a completed Task.
                _sessionManager.RemoveAll(context.Logger);

                var (success, error_message, session) = InternalGetOrCreateSession(context, connection_settings);
                if (!success)
                {
                    return Task.FromResult((false, error_message));
                }

                return Task.FromResult((session.IsConnected(), string.Empty));
            }
            catch(OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                return Task.FromResult((false, e.Message));
            }
            finally
            {
                _sessionManager.RemoveAll(context.Logger);
            }
        }
    }
}
