/*
 * Connects the host's actions to the document server through signed-in web clients kept in a pool.
 * CreateConnection reads the five settings, then either takes a matching idle client or opens a
 * new one. It hands the client out wrapped so that disposing the wrapper runs Release, which puts
 * the client back in the idle list. Take discards idle clients that no longer answer, and Unload
 * signs out whatever is idle. The idle list is shared across calls, and every access to it outside
 * the field's initializer holds its lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.DocuShare.Library;
using PriraTor.Connectors.DocuShare.Service.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.DocuShare.Service
{
    /// <summary>
    /// The DocuShare service connector: registers the browse, search, download, lookup and upload actions and lends
    /// each call a web client signed in with the connection settings, kept in a pool for the next call with the same
    /// settings.
    /// </summary>
    internal class Connector : IConnector
    {
        /// <summary>
        /// Setting keys used by both SettingDefinitions and ReadConnectionParams, so a key renamed
        /// in one place breaks the other.
        /// </summary>
        private const string SERVER = "Server";
        private const string DOMAIN = "Domain";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string PROXY_ADDRESS = "ProxyAddress";

        /// <summary>
        /// Signed-in clients not lent out now.
        /// </summary>
        private readonly List<IPooledConnection> _idle = new List<IPooledConnection>();

        public string Id => "DocuShare";

        public string DisplayName => "DocuShare";

        public string Description => "DocuShare Connector";

        /// <summary>
        /// Each registered factory builds its provider around this connector, which owns the shared
        /// idle pool.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegsiterType<IBrowse, DocumentAndCollectionBrowseProvider>(() => new DocumentAndCollectionBrowseProvider(this));
            actions.RegsiterType<ISearch, DocumentAndCollectionSearchProvider>(() => new DocumentAndCollectionSearchProvider(this));
            actions.RegsiterType<IDownload, DocumentDownloadProvider>(() => new DocumentDownloadProvider(this));
            actions.RegsiterType<ILookup, PropertyMenuItemLookupProvider>(() => new PropertyMenuItemLookupProvider(this));
            actions.RegsiterType<IUpload, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER, "Server URL", "Address of the DocuShare server");
            connection_settings.AddTextSetting(DOMAIN, "Domain", "DocuShare domain", defaultValue: Constants.DEFAULT_DOMAIN);
            connection_settings.AddTextSetting(USERNAME, "Username", "DocuShare user name");
            connection_settings.AddPasswordSetting(PASSWORD, "Password", "DocuShare password");
            connection_settings.AddTextSetting(PROXY_ADDRESS, "Proxy Address", "Proxy server address (blank: the system's proxy)");
            return true;
        }

        /// <summary>
        /// Builds a new ConnectionParams from the settings on every call, so each caller gets its
        /// own instance.
        /// </summary>
        private static ConnectionParams ReadConnectionParams(ISettings connection_settings)
        {
            return new ConnectionParams()
            {
                Server = connection_settings[SERVER].Value,
                Domain = connection_settings[DOMAIN].Value,
                Username = connection_settings[USERNAME].Value,
                Password = connection_settings[PASSWORD].Value,
                ProxyAddress = connection_settings[PROXY_ADDRESS].Value
            };
        }

        /// <summary>
        /// Lends a client signed in with the connection settings: an idle one opened with the same settings that
        /// still answers, or a new one. OK on success; otherwise the status of the failed logon and no connection.
        /// </summary>
        internal StatusCodes CreateConnection(IContext context, ISettings connection_settings, out IPooledConnection connection)
        {
            // Assigned first because an out parameter must be set before the method can return
            // through the catch blocks.
            connection = null;
            try
            {
                var parameters = ReadConnectionParams(connection_settings);
                // Open runs only when Take finds no live match, and Open throws
                // PooledConnectionException when the logon fails.
                connection = Take(parameters) ?? Open(context, connection_settings, parameters);
                // Set on every lend, whether the client is reused or new, so a pooled client logs
                // into the context of the current call rather than the one that opened it.
                connection.Instance.LoggerCallback = context.LogDebugMessage;
                connection.Instance.ExceptionLoggerCallback = context.LogException;
                return StatusCodes.OK;
            }
            catch (PooledConnectionException ex)
            {
                context.LogDebugMessage(LogLevel.Error, "Unable to connect to DocuShare: " + ex.ErrorMessage);
                // Maps the failed logon's status to the host's status codes; any status not listed
                // here becomes ConnectionFailed.
                switch (ex.Status)
                {
                    case ConnectStatus.Unauthorised:
                        return StatusCodes.Unauthorised;
                    case ConnectStatus.Forbidden:
                        return StatusCodes.Forbidden;
                    case ConnectStatus.NotFound:
                        return StatusCodes.NotFound;
                    default:
                        return StatusCodes.ConnectionFailed;
                }
            }
            catch (Exception ex)
            {
                // Any other exception is logged in full and reported as a generic error.
                context.LogException(LogLevel.Error, ex);
                return StatusCodes.Error;
            }
        }

        /// <summary>
        /// An idle client opened with these parameters that is still signed in, or null.
        /// </summary>
        private IPooledConnection Take(ConnectionParams parameters)
        {
            // Loops because a matching idle client may have been signed out. Each stale one is
            // removed and disposed, and the search repeats until it finds a live match or none at
            // all.
            while (true)
            {
                IPooledConnection connection;
                lock (_idle)
                {
                    // Finding and removing under one lock means two concurrent calls cannot take
                    // the same client. When nothing matches, Remove(null) just returns false.
                    connection = _idle.FirstOrDefault(x => x.Parameters.EqualTo(parameters));
                    _idle.Remove(connection);
                }

                // IsConnected is checked outside the lock, so other callers are not held while it
                // runs.
                if (connection == null || connection.Instance.IsConnected)
                {
                    return connection;
                }

                // The stale client is already out of the list, so this is its last use.
                connection.Instance.Dispose();
            }
        }

        private IPooledConnection Open(IContext context, ISettings connection_settings, ConnectionParams parameters)
        {
            context.LogDebugMessage(LogLevel.Debug, "Connecting to DocuShare server: " + parameters.Server);
            var client = new WebClient(context.LogDebugMessage, context.LogException) { ServiceMode = true };
            // Connect fills in a blank domain, so it is given its own copy of the parameters the pool matches.
            var status = client.Connect(ReadConnectionParams(connection_settings));
            // On a failed logon the new client is disposed before throwing, so it never reaches
            // the pool; CreateConnection turns the status back into a status code.
            if (status != ConnectStatus.Success)
            {
                client.Dispose();
                throw new PooledConnectionException(status, $"Logon of '{parameters.Username}' failed ({status})");
            }

            // Release is passed as the callback, so disposing the returned connection adds it to
            // the idle list instead of closing the client.
            return new PooledConnection(client, parameters, Release);
        }

        /// <summary>
        /// Runs from PooledConnection.Dispose; the client stays signed in and becomes available to
        /// the next Take with matching parameters.
        /// </summary>
        private void Release(PooledConnection connection)
        {
            lock (_idle)
            {
                _idle.Add(connection);
            }
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            // Tests the settings by lending a connection and handing it straight back, so a
            // successful check leaves a signed-in client in the pool.
            var status = CreateConnection(context, connection_settings, out var connection);
            // Null-conditional because a failed logon yields no connection.
            connection?.Dispose();
            return status == StatusCodes.OK ? new ActionResult(status) : new ActionResult(status, "Error logging on");
        }

        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            // No interactive sign-in: credentials come only from the connection settings.
            return false;
        }

        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            return true;
        }

        /// <summary>
        /// Signs the idle clients out.
        /// </summary>
        public bool Unload(IBasicContext context)
        {
            lock (_idle)
            {
                // Lent clients are not in the list, so they are not signed out here; disposing one
                // later adds it back to the emptied list.
                _idle.ForEach(x => x.Instance.Disconnect());
                _idle.Clear();
            }

            return true;
        }

        public bool Heartbeat(IBasicContext context)
        {
            return true;
        }
    }
}
