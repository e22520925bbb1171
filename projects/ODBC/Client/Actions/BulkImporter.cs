using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Client.Actions
{
    /// <summary>
    /// The records of a bulk import and the import of each. A {Column} placeholder stands for the record's value of that
    /// column: in the file path it is replaced by the value; in the update statement it becomes a parameter holding the
    /// value (with the quotes around it, if it was written '{Column}'). A placeholder that names no column stays as it is.
    /// </summary>
    internal static class BulkImporter
    {
        private static readonly Regex PathPlaceholder = new Regex(@"\{([^{}]+)\}");
        private static readonly Regex SqlPlaceholder = new Regex(@"'\{([^{}']+)\}'|\{([^{}']+)\}");

        /// <summary>
        /// The rows the search query returns, all read before any is imported.
        /// </summary>
        public static async Task<IList<DataRow>> FindRecordsAsync(ILogger logger, OdbcConnection connection, string search_query,
            int command_timeout, CancellationToken cancellation_token)
        {
            logger.LogDebug("Finding records with {SearchQuery}", search_query);
            using (var command = new OdbcCommand(search_query, connection) { CommandTimeout = command_timeout })
            using (var reader = await command.ExecuteReaderAsync(cancellation_token).ConfigureAwait(false))
            {
                var table = new DataTable();
                table.Load(reader);
                return table.Rows.Cast<DataRow>().ToList();
            }
        }

        /// <summary>
        /// Copies the record's file into the target folder under its own name (an existing file there is not replaced),
        /// then runs the update statement, if any. A failure of either is logged and fails the record.
        /// </summary>
        public static ImportRecordResult ImportRecord(ILogger logger, OdbcConnection connection, DataRow record, string target_folder,
            string record_file_path_format, string record_update_statement_format, int command_timeout)
        {
            try
            {
                var file_path = PathPlaceholder.Replace(record_file_path_format,
                    match => record.Table.Columns.Contains(match.Groups[1].Value) ? Convert.ToString(record[match.Groups[1].Value]) : match.Value);
                var target_path = Path.Combine(target_folder, Path.GetFileName(file_path));
                File.Copy(file_path, target_path);
                logger.LogInformation("Imported {FilePath} as {TargetPath}", file_path, target_path);

                if (!string.IsNullOrEmpty(record_update_statement_format))
                {
                    using (var command = new OdbcCommand { Connection = connection, CommandTimeout = command_timeout })
                    {
                        command.CommandText = SqlPlaceholder.Replace(record_update_statement_format, match =>
                        {
                            var column = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                            if (!record.Table.Columns.Contains(column))
                                return match.Value;
                            command.Parameters.AddWithValue("p" + command.Parameters.Count, record[column]);
                            return "?";
                        });
                        command.ExecuteNonQuery();
                    }
                }

                return new ImportRecordResult(true);
            }
            catch (Exception ex)
            {
                logger.LogWarning(ex, "Importing the record failed: {Message}", ex.Message);
                return new ImportRecordResult(false);
            }
        }
    }
}
