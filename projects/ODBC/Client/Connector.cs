/*
 * Defines the ODBC connector: its connection settings, the actions it registers and the single
 * place where those settings become an open OdbcConnection. Every action is built with this
 * instance as its IOdbcConnectionFactory, so actions open connections through OpenConnection.
 * OpenConnection reads the settings via ReadConnectionParameters and turns a failure into a null
 * connection plus an error message. TestConnection reuses the same path and disposes the
 * connection at once.
 */
using System;
using System.Data.Odbc;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.Odbc.Client.Actions;
using PriraTor.Connectors.Odbc.Data.Windows.Odbc;
using PriraTor.Connectors.Odbc.UI.FrameWork;
using PriraTor.Connectors.Odbc.UI.Presenters;
using PriraTor.Connectors.Odbc.UI.Views;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Extensions;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;


namespace PriraTor.Connectors.Odbc.Client
{
    public class Connector : IConnector, IOdbcConnectionFactory, IConnectionTestFeature
    {
        private const string DATA_SOURCE = "DataSourceName";
        private const string USER_ID = "UserId";
        private const string PASSWORD = "Password";
        private const string CONNECTION_SUFFIX = "ConnectionStringSuffix";
        private const string CONNECTION_TIMEOUT = "ConnectionTimeout";

        public string Id => "Odbc";
        public string DisplayName => "ODBC";
        public string Description => "Connector for ODBC data sources";
        public string DocumentationPath => null;

        public PriraTor.Connectors.Sdk.Client.ActionResult Heartbeat(IBasicContext context) => ActionResult.Success;

        public PriraTor.Connectors.Sdk.Client.ActionResult Load(IBasicContext context,
            Microsoft.Extensions.DependencyInjection.IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();
            return ActionResult.Success;
        }

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {

            // The same class is registered for job and routing imports under one action id. Each
            // registration's lambda creates a fresh instance bound to this connector.
            actions.RegisterType<IJobImportDocuments, BulkImportDocuments>(() => new BulkImportDocuments(this),
                new ActionDescription("BulkImportDocuments", "Bulk Import Documents",
                    "Bulk import files from a table."));

            actions.RegisterType<IRoutingImportDocuments, BulkImportDocuments>(() => new BulkImportDocuments(this),
                new ActionDescription("BulkImportDocuments", "Bulk Import Documents",
                    "Bulk import files from a table."));

                actions.RegisterType<IDataSourceLookup, DataSourceLookup>(() => new DataSourceLookup(this),
                new ActionDescription("QueryRows", "Query Rows"));

            actions.RegisterType<IUploadDocument, UploadDocument>(() => new UploadDocument(this),
                new ActionDescription("UploadDocument", "Upload Document",
                    "Uploads document and/or metadata to an ODBC compliant database"));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // The handler below treats whatever setting is browsed as the DSN, seeding the dialog
            // from its current value.
            setting_definitions.AddBrowseSetting(DATA_SOURCE, "DSN", "The ODBC data source name.");

            setting_definitions.AddTextSetting(USER_ID, "User", "The ODBC username.");

            // The key constant doubles as the display label.
            setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD, "The ODBC password.");
            setting_definitions.AddTextSetting(CONNECTION_SUFFIX, "Connection String Suffix",
                "Enter addition ODBC connection string settings (ie \"SUPPRESS_WARNINGS=1;\")");

            setting_definitions.AddTextSetting(CONNECTION_TIMEOUT, "Connection Timeout",
                "Enter the maximum time in seconds that will be allowed to establish the connection, default is 100, 0 is unlimited.",
                ConnectorTextBoxValidations.WholeNumber, "100");
                
            setting_definitions.SettingBrowsing += OnSettingBrowsing;
            return true;
        }

        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            var view = new OdbcSourcesView();
            // The dialog starts from the current DSN; only a confirmed dialog replaces it, and
            // anything else cancels the browse.
            var presenter = new OdbcSourcesPresenter(e.Context.Logger, e.CurrentSetting.Value);
            presenter.AttachView(view);
            var result = presenter.View.ShowDialog();
            if (result == true)
            {
                e.NewValue = presenter.SelectedDataSourceName;
            }
            else
            {
                e.Cancel = true;
            }
        }

        public PriraTor.Connectors.Sdk.Client.ActionResult Unload(IBasicContext context) => ActionResult.Success;

        /// <summary>
        /// Resolves placeholders in each text setting. DSN, user and password fall back to an empty
        /// string when the result is null, while Suffix may stay null. Secure placeholders are
        /// resolved only for the password.
        /// </summary>
        private OdbcConnectionParameters ReadConnectionParameters(IContext context, ISettings connection_settings)
        {
            return new OdbcConnectionParameters
                {
                    DataSource = context.ReplacePlaceholders(connection_settings[DATA_SOURCE].Value) ?? string.Empty,
                    UserId = context.ReplacePlaceholders(connection_settings[USER_ID].Value) ?? string.Empty,
                    Password = context.ReplacePlaceholders(connection_settings[PASSWORD].Value, 
                        new ReplacePlaceholderOptions(){IncludeSecurePlaceholders = true}) ?? string.Empty,
                    Suffix = context.ReplacePlaceholders(connection_settings[CONNECTION_SUFFIX].Value),
                    Timeout = connection_settings[CONNECTION_TIMEOUT].ValueAsInt32()
                }
                ;
        }

        /// <summary>
        /// Ordinary failures do not throw. On success it returns the open connection with a null
        /// message. Otherwise it logs, reports to the user and returns a null connection with the
        /// exception message. The caller owns a returned connection and must dispose it.
        /// </summary>
        public (OdbcConnection, string error_msg) OpenConnection(IContext context, ISettings connection_settings)
        {
       
            try
            {

                var connection_parameters = ReadConnectionParameters(context, connection_settings);

                // A new factory is created on every call and given the context's logger.
                var connection_factory = new OdbcConnectionFactory(context.Logger);

                var connection = connection_factory.Open(connection_parameters);

                return  (connection, null);
            }
            catch (OdbcException odbcE)
            {
                // The ODBC-specific catch comes first so driver errors get their own message; it
                // must precede the general catch.
                context.Logger.LogWarning("Opening ODBC connection failed with - " + odbcE.Message);
                context.LogUserErrorMessage($"Opening ODBC connection failed. Error = {odbcE.Message}");
                return (null, odbcE.Message);
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage($"Connect Exception. Error = {e.Message}");
                return (null, e.Message);
            }
 
        }

        /// <summary>
        /// Runs synchronously and returns an already-completed task.
        /// </summary>
        public Task<(bool, string)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            OdbcConnection connection = null;

            try
            {
                string error_msg;
                (connection, error_msg) = OpenConnection(context, connection_settings);

                if (connection == null)
                {
                    return Task.FromResult((false, error_msg));
                }

                // Success means only that the connection opened; nothing is queried.
                return Task.FromResult((true, string.Empty));
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown rather than reported as a failed test.
                throw;
            }
            catch (Exception e)
            {
                return Task.FromResult((false, e.Message));
            }
            finally
            {
                // The connection is disposed even on success, because the test keeps nothing open.
                connection?.Dispose();
            }
        }
    }
}
