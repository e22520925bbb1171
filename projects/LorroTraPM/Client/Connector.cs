/*
 * Defines the connector itself. It registers the upload action, declares the four connection
 * settings, and builds connected clients on demand. The tuple-returning CreateClient validates the
 * settings, creates a client through ClientFactory and connects it. The bool/out overload wraps
 * that call and shows any failure message to the user. TestConnection reuses the tuple overload
 * and then asks the client to test its settings, and Unload releases ClientFactory.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Library;
using PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Library.Extensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using System.Reflection;
using System.IO;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Common;

namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Client
{
    public class Connector : IConnector, IConnectionTestFeature
    {
        /// <summary>
        /// These keys are used both to declare the settings and to read them back in
        /// LoadConnectionParams, so the two must stay identical.
        /// </summary>
        private const string SERVER_URL = "ServerUrl";
        private const string DATABASE = "Database";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";

        public string Id { get; } = "DorlaLor";

        public string DisplayName { get; } = "LorroTra Practice Management";

        public string Description { get; } = "LorroTra Solutions Practice Management Connector";

        public string DocumentationPath { get; }

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // The factory passes this instance, so every DocumentUpload it creates shares this
            // connector's CreateClient.
            actions.RegisterType<IUploadDocument, Actions.DocumentUpload>(() => new Actions.DocumentUpload(this), new ActionDescription("UploadDocument", "Upload Document", "Upload a New Document or Revised Document."));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(SERVER_URL, "Server Url", "Server Url");
            // Each key also serves as the setting's label and description.
            setting_definitions.AddTextSetting(DATABASE, DATABASE, DATABASE);
            setting_definitions.AddTextSetting(USERNAME, USERNAME, USERNAME);
            setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD, PASSWORD);

            return true;
        }

        /// <summary>
        /// Reads values by key without checks; ConnectionParams.IsValid decides later whether they
        /// are usable.
        /// </summary>
        private static ConnectionParams LoadConnectionParams(ISettings action_settings)
        {
            return new ConnectionParams
            {
                ServerUrl = action_settings[SERVER_URL].Value,
                Database = action_settings[DATABASE].Value,
                Username = action_settings[USERNAME].Value,
                Password = action_settings[PASSWORD].Value
            };
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.Success;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            // Adds the shared UI services to the host's service collection when the connector
            // loads.
            service_collection.AddSharedUI();
            return ActionResult.Success;
        }

        public ActionResult Unload(IBasicContext context)
        {
            ClientFactory.Unload(new LogAdapter(context.Logger));
            return ActionResult.Success;
        }

        /// <summary>
        /// Wraps the tuple overload: on failure the message is shown to the user and
        /// lorrotra_client is null.
        /// </summary>
        internal bool CreateClient(IContext context, ISettings connection_settings, out ILorroTraClient lorrotra_client)
        {
            var (result, message, client) = CreateClient(context, connection_settings);
            lorrotra_client = client;
            if (!result)
            {
                context.LogUserErrorMessage(message);
            }
            return result;
        }

        /// <summary>
        /// Returns (true, "", client) only after a successful Connect; every other path returns
        /// false, a message and a null client.
        /// </summary>
        internal (bool result, string message, ILorroTraClient client) CreateClient(IContext context, ISettings connection_settings)
        {
            var connectionParams = LoadConnectionParams(connection_settings);
            if (!connectionParams.IsValid())
            {
                context.Logger.LogWarning($"Connection settings are not valid");
                return (false, "Connection settings are not valid", null);
            }
            try
            {
                var log = new LogAdapter(context.Logger);
                // ILogger is aliased to Microsoft.Extensions.Logging.ILogger, so the base folder
                // is the directory of the logging library's assembly, not of this connector.
                var baseFolder = Path.GetDirectoryName(Assembly.GetAssembly(typeof(ILogger)).FilePath());
                var lorrotra_client = ClientFactory.CreateClient(log, baseFolder);
                var result = lorrotra_client.Connect(connectionParams);

                if (result.Success)
                {
                    context.Logger.LogInformation($"Connection successfull");
                    return (true, string.Empty, lorrotra_client);
                }
                else
                {
                    context.Logger.LogWarning($"Unable to connect to server. Status: {result.ErrorMessage}");
                    // The client that failed to connect is not returned.
                    return (false, result.ErrorMessage, null);
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // The message is the full exception text, and the bool overload shows it to the
                // user.
                return (false, ex.ToString(), null);
            }
        }

        /// <summary>
        /// Runs synchronously and returns an already completed task; cancellation exceptions are
        /// rethrown and any other exception becomes (false, ex.Message).
        /// </summary>
        public Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token = default)
        {
            try
            {
                var (result, message, lorrotra_client) = CreateClient(context, connection_settings);
                if (!result)
                {
                    return Task.FromResult((false, message));
                }
                var test = lorrotra_client.TestConnectionSettings();
                return Task.FromResult((test.Success, test.ErrorMessage));
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                return Task.FromResult((false, ex.Message));
            }
        }
    }
}
