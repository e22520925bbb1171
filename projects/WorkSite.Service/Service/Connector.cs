/*
 * Implements the platform's service connector for WorkSite. SettingDefinitions declares four
 * connection settings under the key constants, and CreateConnection reads them back by the same
 * keys to borrow a session from the shared pool. Every action provider is built with this
 * connector instance, so all of them draw sessions from one pool. CheckUserAuth tests the
 * credentials by borrowing a session and giving it straight back. Unload closes the pool and
 * installs a fresh one, so calls made after it sign in again.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.WorkSite.Library;
using PriraTor.Connectors.WorkSite.Service.Actions;

namespace PriraTor.Connectors.WorkSite.Service
{
    /// <summary>
    /// The WorkSite service connector: registers the lookup, search, download and upload actions and lends each call a
    /// WorkSite session from a pool, signed in with the connection settings.
    /// </summary>
    internal class Connector : IConnector
    {
        /// <summary>
        /// These are the keys of the connection settings. SettingDefinitions adds settings under
        /// them and CreateConnection reads them back, so the two must use the same strings.
        /// </summary>
        private const string SERVER = "Server";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string DATABASE = "Database";

        /// <summary>
        /// At most this many sessions are open at once; a further call waits for one to be given back.
        /// </summary>
        private const int POOL_SIZE = 10;

        /// <summary>
        /// Shared by every provider this connector creates. It is not readonly because Unload swaps
        /// in a new pool.
        /// </summary>
        private ConnectionPool _pool = new ConnectionPool(POOL_SIZE);

        /// <summary>
        /// The connector's fixed identifier. It is separate from the display name and description
        /// below.
        /// </summary>
        public string Id => "iManage.Work";

        public string DisplayName => "iManage Work";

        public string Description => "iManage Work Connector";

        /// <summary>
        /// Each factory lambda passes this connector to its provider, so every provider borrows
        /// sessions from this connector's single pool.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<ILookup, CustomAttributeLookupProvider>(() => new CustomAttributeLookupProvider(this),
                new ActionDescription("CustomAttributeLookup", "Lookup Custom Attributes", "List the values of a custom attribute."));
            actions.RegisterType<ILookup, DocumentClassLookupProvider>(() => new DocumentClassLookupProvider(this),
                new ActionDescription("DocumentClassLookup", "Lookup Document Classes", "List the document classes."));
            actions.RegisterType<ISearch, CustomAttributeSearchProvider>(() => new CustomAttributeSearchProvider(this),
                new ActionDescription("CustomAttributeSearch", "Search for Custom Attribute", "Search for a custom attribute."));
            actions.RegisterType<ISearch, DocumentAndFolderSearchProvider>(() => new DocumentAndFolderSearchProvider(this),
                new ActionDescription("DocumentAndFolderSearch", "Search for Document or Folder", "Search for a document, folder, or workspace."));
            actions.RegisterType<ISearch, DocumentClassSearchProvider>(() => new DocumentClassSearchProvider(this),
                new ActionDescription("DocumentClassSearch", "Search for Classes", "Search for document classes."));
            actions.RegisterType<ISearch, UserSearchProvider>(() => new UserSearchProvider(this),
                new ActionDescription("UserSearch", "Search for User", "Search for a user."));
            actions.RegisterType<IDownload, DocumentDownloadProvider>(() => new DocumentDownloadProvider(this),
                new ActionDescription("DocumentDownload", "Download Document", "Download a document by its number."));
            actions.RegisterType<IUpload, UploadDocumentProvider>(() => new UploadDocumentProvider(this),
                new ActionDescription("UploadDocument", "Upload Document", "Upload a new document or revision."));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER, SERVER, "Enter the name or IP address of the WorkSite Server");
            // Stored under the key "Username" although the user sees the label "User";
            // CreateConnection reads it by the key.
            connection_settings.AddTextSetting(USERNAME, "User", "Enter the WorkSite user ID (leave blank to use trusted login)");
            // A password setting rather than a text setting. As with the user ID, a blank value
            // selects trusted login.
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password associated with the WorkSite user ID (leave blank to use trusted login)");
            connection_settings.AddTextSetting(DATABASE, DATABASE, "Enter the WorkSite database name");
            return true;
        }

        /// <summary>
        /// Lends a session signed in with the connection settings (an idle one with the same settings, or a new one);
        /// on failure the status and the server's message, and no connection.
        /// </summary>
        public StatusCodes CreateConnection(IContext context, ISettings connection_settings, out IPooledConnection pooled_connection, out string error)
        {
            // Set before the try block so the out value is defined even when reading the settings
            // or acquiring a session throws.
            pooled_connection = null;
            try
            {
                // Reads all four values by key. The resulting parameters are what the pool
                // receives, so the same settings can be matched to a session that is already
                // signed in.
                var parameters = new ConnectParameters
                {
                    Server = connection_settings[SERVER].Value,
                    Username = connection_settings[USERNAME].Value,
                    Password = connection_settings[PASSWORD].Value,
                    Database = connection_settings[DATABASE].Value
                };
                // If signing in fails, this call throws. The exception reaches the catch below, so
                // callers receive a status instead of the exception.
                pooled_connection = _pool.Acquire(context.Logger, parameters);
                error = null;
                return StatusCodes.Success;
            }
            catch (Exception e)
            {
                // The full exception goes to the log, while the caller receives only its message
                // through error.
                context.Logger.LogWarning(e, "Unable to connect to WorkSite");
                error = e.Message;
                return StatusCodes.ConnectionFailed;
            }
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            // The client authorisation argument is not used. Borrowing a session with the
            // connection settings is the whole check.
            var status = CreateConnection(context, connection_settings, out var connection, out var error);
            // The null-conditional is needed because a failed CreateConnection leaves connection
            // null. On success, Dispose gives the session back to the pool at once.
            connection?.Dispose();
            // Only a failure carries the error text.
            return status == StatusCodes.Success ? new ActionResult(status) : new ActionResult(status, error);
        }

        /// <summary>
        /// Returns false, so no interactive authorisation step is offered.
        /// </summary>
        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            return false;
        }

        /// <summary>
        /// Registers no services and always reports success.
        /// </summary>
        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            return true;
        }

        /// <summary>
        /// Closes every session; a later call opens new ones.
        /// </summary>
        public bool Unload(IBasicContext context)
        {
            // Disposing the pool closes its sessions before it is dropped. The new pool then
            // serves any later CreateConnection call.
            _pool.Dispose();
            _pool = new ConnectionPool(POOL_SIZE);
            return true;
        }

        /// <summary>
        /// Reports healthy without contacting the server.
        /// </summary>
        public bool Heartbeat(IBasicContext context)
        {
            return true;
        }
    }
}
