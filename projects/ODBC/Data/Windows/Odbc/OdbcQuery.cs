using System;
using System.Data;
using System.Data.Odbc;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Data.Windows.Odbc
{
    /// <summary>
    /// Runs ODBC statements that return their value through a parameter.
    /// </summary>
    internal class OdbcQuery
    {
        private readonly ILogger _logger;

        public OdbcQuery(ILogger logger) => _logger = logger;

        /// <summary>
        /// Runs the statement (e.g. "{call NextNumber(?)}") with one output parameter; its value comes back as a table of
        /// one row with one column of the parameter's name. A failure is the result's error.
        /// </summary>
        public DbQueryResult ExecuteWithOutputParam(OdbcConnection connection, string query, string name, OdbcType type, int size)
        {
            try
            {
                using (var command = new OdbcCommand(query, connection))
                {
                    var parameter = command.Parameters.Add(name, type, size);
                    parameter.Direction = ParameterDirection.Output;
                    command.ExecuteNonQuery();

                    var table = new DataTable();
                    table.Columns.Add(name, typeof(object));
                    table.Rows.Add(parameter.Value);
                    return new DbQueryResult(table);
                }
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Query with output parameter {Name} failed: {Sql}", name, query);
                return new DbQueryResult(ex.Message);
            }
        }
    }
}
