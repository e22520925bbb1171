/*
 * Adds a table row for each uploaded document. SettingDefinitions declares the table, document
 * column and timeout settings, and GetCustomUploadFields offers the table's columns as fields.
 * UploadDocument reads the settings with placeholders replaced, keeps the named fields and opens a
 * connection. It quotes each column and adds its parameter in the same order, then runs one INSERT
 * with a positional marker per column. The connection is disposed whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Threading;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Client.Actions
{
    /// <summary>
    /// Adds one row to a table for each document: each mapped field's value goes to the column of the field's name, and
    /// the file to the document column when one is named (without it only the metadata is uploaded). The values are the
    /// insert's parameters; the table and column names are quoted for the driver.
    /// </summary>
    internal class UploadDocument : IUploadDocument
    {
        /// <summary>
        /// Setting keys shared by SettingDefinitions and the methods that read the settings back.
        /// </summary>
        private const string TABLE_NAME = "TableName";
        private const string DOCUMENT_COLUMN = "DocumentColumn";
        private const string COMMAND_TIMEOUT = "CommandTimeout";

        private readonly IOdbcConnectionFactory _connectionFactory;

        public UploadDocument(IOdbcConnectionFactory connection_factory)
            => _connectionFactory = connection_factory ?? throw new ArgumentNullException(nameof(connection_factory));

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(TABLE_NAME, "Table Name", "The table a row is added to for each document.");

            setting_definitions.AddTextSetting(DOCUMENT_COLUMN, "Document Column",
                "The column the document file is stored in. Leave empty to upload metadata only.");

            setting_definitions.AddTextSetting(COMMAND_TIMEOUT, "Command Timeout",
                "Enter the maximum time in seconds that will be allowed to complete each SQL statement, default is 100, 0 is unlimited.",
                ConnectorTextBoxValidations.WholeNumber, "100");
            return true;
        }

        /// <summary>
        /// No built-in fields: the fields are the table's columns (GetCustomUploadFields), and a column may be named by hand.
        /// </summary>
        public ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
        {
            // Lets a field name a column that the column lookup did not list; that name is still
            // quoted into the INSERT.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            return ActionResult.Success;
        }

        /// <summary>
        /// The table's columns, the document column aside.
        /// </summary>
        public ActionResult GetCustomUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields)
        {
            // Placeholders are replaced just as in UploadDocument, so the column hidden here is
            // the one the file goes to. The comparison ignores case, so a setting of "scan" hides
            // column "Scan".
            var document_column = context.ReplacePlaceholders(upload_settings[DOCUMENT_COLUMN].Value);
            // Blocks on the asynchronous lookup until it completes.
            var columns = new DataSourceLookup(_connectionFactory).GetTableColumnsAsync(context, connection_settings, upload_settings,
                context.ReplacePlaceholders(upload_settings[TABLE_NAME].Value), CancellationToken.None).Result;
            if (!columns.Succeeded)
            {
                context.LogUserErrorMessage($"Reading the table's columns failed. Error = {columns.ErrorMessage}");
                return ActionResult.Failed;
            }

            foreach (var column in columns.Value.Where(column => !string.Equals(column.ColumnName, document_column, StringComparison.OrdinalIgnoreCase)))
                custom_fields.AddField(column.ColumnName);
            return ActionResult.Success;
        }

        public ActionResult BrowseStaticFieldValue(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value)
            => ActionResult.NotSupported;

        // Explicit: the class has the method's name.
        ActionResult IUploadDocument.UploadDocument(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path,
            string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info)
        {
            var table_name = context.ReplacePlaceholders(upload_settings[TABLE_NAME].Value);
            var document_column = context.ReplacePlaceholders(upload_settings[DOCUMENT_COLUMN].Value);
            // Ignored fields and fields without a name are dropped; each remaining field name is a
            // column name.
            var fields = upload_field_set.Fields.Where(field => !field.IsIgnored && !string.IsNullOrEmpty(field.Name)).ToList();

            // The INSERT needs a table and at least one column. A document column with no fields
            // still uploads the file alone.
            if (string.IsNullOrEmpty(table_name) || (fields.Count == 0 && string.IsNullOrEmpty(document_column)))
            {
                context.LogUserErrorMessage("A table name and a field or document column are required to upload.");
                return ActionResult.Failed;
            }

            // The factory has already logged and shown the error for a null connection, so nothing
            // more is reported here.
            var (connection, _) = _connectionFactory.OpenConnection(context, connection_settings);
            if (connection == null)
            {
                return ActionResult.Failed;
            }

            try
            {
                var query_builder = new DataSourceSearchQueryBuilder(context.Logger, connection);
                // ADO.NET treats a CommandTimeout of 0 as no limit, matching the setting's text.
                using (var command = new OdbcCommand { Connection = connection, CommandTimeout = upload_settings[COMMAND_TIMEOUT].ValueAsInt32() })
                {
                    var columns = new List<string>();
                    foreach (var field in fields)
                    {
                        columns.Add(query_builder.QuoteColumnName(field.Name));
                        // ODBC binds parameters by position to the ? markers, so the names p0, p1…
                        // do not matter but the order must follow the column list. A null value is
                        // sent as an empty string.
                        command.Parameters.AddWithValue("p" + command.Parameters.Count, field.Value ?? string.Empty);
                    }

                    if (!string.IsNullOrEmpty(document_column))
                    {
                        // Added after the fields so the file's parameter is the last, matching the
                        // last marker.
                        columns.Add(query_builder.QuoteColumnName(document_column));
                        // SQL_LONGVARBINARY, which takes a file of any size.
                        command.Parameters.Add("document", OdbcType.Image).Value = File.ReadAllBytes(document_path);
                    }

                    // Example: fields Title and Author with document column Doc give INSERT INTO T
                    // (Title, Author, Doc) VALUES (?, ?, ?), each name in the driver's quotes.
                    command.CommandText = $"INSERT INTO {query_builder.QuoteTableName(table_name)} ({string.Join(", ", columns)}) " +
                                          $"VALUES ({string.Join(", ", columns.Select(_ => "?"))})";
                    command.ExecuteNonQuery();
                }

                context.Logger.LogInformation("Uploaded {DocumentPath} to {Table}", document_path, table_name);
                return ActionResult.Success;
            }
            catch (Exception e)
            {
                // The full exception goes to the log; the user sees only its message.
                context.Logger.LogWarning(e, e.ToString());
                context.LogUserErrorMessage($"Upload failed. Error = {e.Message}");
                return ActionResult.Failed;
            }
            finally
            {
                // Runs on success and failure alike, since the caller owns the connection it
                // opened.
                connection.Dispose();
            }
        }
    }
}
