/*
 * Supplies a bulk-import action that finds rows with a SQL query over an ODBC connection and
 * imports one file for each row. Four setting keys tie the setting definitions, the browse editor
 * and the import run together. SettingDefinitions registers the keys and hooks OnSettingBrowsing,
 * which opens a connection, shows one editor for all three browse settings and writes the edited
 * values back. ImportDocumentsAsync reads the same keys and opens its own connection through the
 * injected factory. It then fetches the records and hands each one in turn to BulkImporter,
 * disposing the connection when done.
 */
using System;
using System.Data.Odbc;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.Odbc.UI.FrameWork;
using PriraTor.Connectors.Odbc.UI.Presenters;
using PriraTor.Connectors.Odbc.UI.Views;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Import;
using PriraTor.Connectors.Sdk.Extensions;

using Microsoft.Extensions.Logging;


namespace PriraTor.Connectors.Odbc.Client.Actions
{

    /// <summary>
    /// Implements both the job and the routing import interfaces, so one class serves either kind
    /// of registration.
    /// </summary>
    internal class BulkImportDocuments : IJobImportDocuments, IRoutingImportDocuments
    {

        /// <summary>
        /// These keys both define the settings and index them at browse and import time, so
        /// renaming one here changes every lookup below.
        /// </summary>
        private const string SEARCH_QUERY = "SearchQuery";
        private const string COMMAND_TIMEOUT = "CommandTimeout";
        private const string RECORD_FILE_PATH = "RecordFilePath";
        private const string RECORD_UPDATE_STATEMENT = "RecordUpdateStatement";
    
        /// <summary>
        /// Source of every connection this class opens; each caller disposes the connection it gets
        /// back.
        /// </summary>
        private readonly IOdbcConnectionFactory _connectionFactory;

        /// <summary>
        /// A null factory is rejected up front because every browse and import path calls it.
        /// </summary>
        public BulkImportDocuments(IOdbcConnectionFactory connection_factory) 
            => _connectionFactory = connection_factory ?? throw new ArgumentNullException(nameof(connection_factory));

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(SEARCH_QUERY, "Search Query", "The SQL select statement to find records");
        
            setting_definitions.AddBrowseSetting(RECORD_FILE_PATH, "Record File Path", "The file path of the record to be imported. Supports record field value placeholders (i.e. {FilePath}).");
            
            setting_definitions.AddBrowseSetting(RECORD_UPDATE_STATEMENT, "Record Update Statement", "The SQL update statement to run after a record file is successfully imported. Use this to flag records as completed so they are not imported on next pass. Supports record field value placeholders (i.e. {FilePath})");

            // The value is read with ValueAsInt32 both when the editor is built and at import
            // time.
            setting_definitions.AddTextSetting(COMMAND_TIMEOUT, "Command Timeout",
                "Enter the maximum time in seconds that will be allowed to complete each SQL statmenet, default is 100, 0 is unlimited.",
                ConnectorTextBoxValidations.WholeNumber, "100");
            
            // All three browse settings share this one handler, which branches on the setting id
            // only after the dialog closes.
            setting_definitions.SettingBrowsing += OnSettingBrowsing;
            return true;
        }

        private void OnSettingBrowsing(object sender, SettingBrowsingEventArgs e)
        {
            // The error message is discarded; a null connection ends the handler without setting
            // Cancel or NewValue.
            var (connection, _) =_connectionFactory.OpenConnection(e.Context, e.ConnectionSettings);

            if (connection == null)
            {
                return;
            }
            
            try
            {
                // Captures all four current values so the editor works on the whole set, whichever
                // setting was browsed; the switch below reads the results back from this same
                // object.
                var bis = new BulkImportSettings
                {
                    SearchQuery = e.ActionSettings[SEARCH_QUERY].Value,
                    CommandTimeout = e.ActionSettings[COMMAND_TIMEOUT].ValueAsInt32(),
                    RecordFilePath = e.ActionSettings[RECORD_FILE_PATH].Value,
                    RecordUpdateStatement = e.ActionSettings[RECORD_UPDATE_STATEMENT].Value
                };

                var presenter = new BulkImportEditorPresenter(e.Context, connection, bis);

                var view = new BulkImportEditorView();
                presenter.AttachView(view);
      
                e.Context.Logger.LogInformation("Showing BulkImportEditor window");
                var result = view.ShowDialog();
                // Only a true result applies the edits; false or null cancels the browse.
                if (result == true)
                {
                    // The browsed setting receives its value through NewValue, while the other two
                    // are written straight into ActionSettings, so one confirmation updates all
                    // three. For example, browsing RecordFilePath sets NewValue to the edited path
                    // and overwrites SearchQuery and RecordUpdateStatement.
                    switch (e.CurrentSetting.Id)
                    {
                        case SEARCH_QUERY:
                            e.NewValue = bis.SearchQuery;
                            e.ActionSettings[RECORD_FILE_PATH].Value = bis.RecordFilePath;
                            e.ActionSettings[RECORD_UPDATE_STATEMENT].Value = bis.RecordUpdateStatement;
                            break;
                        case RECORD_FILE_PATH:
                            e.ActionSettings[SEARCH_QUERY].Value = bis.SearchQuery;
                            e.NewValue = bis.RecordFilePath;
                            e.ActionSettings[RECORD_UPDATE_STATEMENT].Value = bis.RecordUpdateStatement;
                            break;
                        case RECORD_UPDATE_STATEMENT:
                            e.ActionSettings[SEARCH_QUERY].Value = bis.SearchQuery;
                            e.ActionSettings[RECORD_FILE_PATH].Value = bis.RecordFilePath;
                            e.NewValue = bis.RecordUpdateStatement;
                            break;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged in full and shown to the user; Cancel is not set on this
                // path.
                e.Context.Logger.LogWarning(ex, ex.ToString());
                e.Context.LogUserErrorMessage(ex.Message);
            }
            finally
            {
                // Runs whether the dialog was confirmed, cancelled or threw.
                connection.Dispose();
            }
        }

        /// <summary>
        /// Returns Error for a missing setting, a failed connection or an unexpected exception, and
        /// Cancel when cancellation surfaces. Otherwise it returns Accept, even if some records
        /// failed to import.
        /// </summary>
        public async Task<ImportedDocumentsResult> ImportDocumentsAsync(IContext context,
            ISettings connection_settings, ISettings import_documents_settings,
            System.Collections.Generic.IEnumerable<string> files_to_import,
            System.Collections.Generic.IEnumerable<string> files_to_delete, string target_folder,
            CancellationToken cancellation_token = default)
        {
         
            try
            {
                // Placeholders are resolved in the query here, while the file path and update
                // statement are passed to ImportRecord as unresolved formats, which it fills per
                // record.
                string search_query = context.ReplacePlaceholders(import_documents_settings[SEARCH_QUERY].Value);
                int command_timeout = import_documents_settings[COMMAND_TIMEOUT].ValueAsInt32();
                string record_file_path_format = import_documents_settings[RECORD_FILE_PATH].Value;
                string record_update_statement_format = import_documents_settings[RECORD_UPDATE_STATEMENT].Value;

                // Both checks run before any connection is opened, so an incomplete configuration
                // never reaches the database.
                if (string.IsNullOrEmpty(search_query))
                {
                    context.Logger.LogWarning("A valid SQL search query is required to find files for import.");
                    context.LogUserErrorMessage("A valid SQL search query is required to find files for import.");
                    return ImportedDocumentsResult.Error("A valid SQL search query is required to find files for import.");
                }
                
                if (string.IsNullOrEmpty(record_file_path_format))
                {
                    context.Logger.LogWarning("A valid column name is required to obtain file paths from search results.");
                    context.LogUserErrorMessage("A valid column name is required to obtain file paths from search results.");
                    return ImportedDocumentsResult.Error("A valid column name is required to obtain file paths from search results.");
                }

                // Opened only after validation; the inner finally disposes it before either outer
                // catch runs.
                var (connection, error_msg) = _connectionFactory.OpenConnection(context, connection_settings);

                if (connection == null)
                {
                    return ImportedDocumentsResult.Error(error_msg);
                }
                
                try
                {
                    // The whole result set is fetched before any import starts, and its count is
                    // logged next.
                    var records = await BulkImporter.FindRecordsAsync(context.Logger, connection, search_query, command_timeout, cancellation_token)
                                                    .ConfigureAwait(false);

                    context.Logger.LogInformation($"{records.Count} search result(s) were found");

                    var import_results = new System.Collections.Generic.List<ImportRecordResult>();
                    
                    // Records are imported one at a time on the same connection. The token is
                    // checked before each record, so a cancel stops between records and arrives
                    // below as OperationCanceledException, which becomes a Cancel result.
                    foreach (var record in records)
                    {
                        cancellation_token.ThrowIfCancellationRequested();

                        var import_result =  BulkImporter.ImportRecord(context.Logger, connection, record, target_folder,
                                record_file_path_format, record_update_statement_format, command_timeout);

                        import_results.Add(import_result);
                    }

                    // Example: 10 records with 7 successes give the log line "7 were imported
                    // successfully, 3 failed".
                    var successful_count = import_results.Count(result => result.Success);
                    var failed_count = import_results.Count - successful_count;
                    
                    context.Logger.LogInformation($"{successful_count} were imported successfully, {failed_count} failed");

                    // Accept is returned whatever the failed count; failures appear only in the
                    // log line above.
                    return ImportedDocumentsResult.Accept();
                }
                finally
                {
                    connection.Dispose();
                }
            }
            catch (OperationCanceledException oce)
            {
                // This catch must stay ahead of the general catch, because
                // OperationCanceledException derives from Exception.
                context.Logger.LogWarning(oce, oce.ToString());
                return ImportedDocumentsResult.Cancel();
            }
            catch (Exception e)
            {
                // Any other exception, including one thrown while querying or importing, becomes
                // an Error result, and its message is logged and shown to the user.
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage($"Bulk import failed. Error = {e.Message}");
                return ImportedDocumentsResult.Error(e.Message);
            }
        }
    }
}
