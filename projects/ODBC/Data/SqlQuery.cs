using System;
using System.Data;
using System.Data.Common;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Data
{
    /// <summary>
    /// Runs SQL on an open connection; a failure is logged and comes back as the result's error instead of an exception.
    /// </summary>
    internal class SqlQuery
    {
        private readonly ILogger _logger;

        public SqlQuery(ILogger logger) => _logger = logger;

        /// <summary>
        /// The rows of the query, read by the provider's data adapter (a query that returns no rows still gives its
        /// columns).
        /// </summary>
        public DbQueryResult ExecuteNoThrow(DbConnection connection, DbProviderFactory factory, string sql)
        {
            try
            {
                using (var command = connection.CreateCommand())
                using (var adapter = factory.CreateDataAdapter())
                {
                    command.CommandText = sql;
                    adapter.SelectCommand = command;
                    var table = new DataTable();
                    adapter.Fill(table);
                    return new DbQueryResult(table);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Query failed: {Sql}", sql);
                return new DbQueryResult(ex.Message);
            }
        }

        public DbResult ExecuteNonQueryNoThrow(DbConnection connection, string sql)
        {
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    _logger.LogDebug("{Count} row(s) affected by {Sql}", command.ExecuteNonQuery(), sql);
                    return new DbResult();
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Statement failed: {Sql}", sql);
                return new DbResult(ex.Message);
            }
        }
    }
}
