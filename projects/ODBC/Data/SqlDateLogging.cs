/*
 * Writes an information entry when SqlNameFormatter rejects a date-time keyword as a name, noting
 * the connection's database, where the keyword stays unquoted.
 */
using System.Data.Common;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Data
{
    /// <summary>
    /// Logs the date keywords that are left unquoted.
    /// </summary>
    internal class SqlDateLogging
    {
        private readonly ILogger _logger;

        public SqlDateLogging(ILogger logger) => _logger = logger;

        public void LogKeywordException(DbConnection connection, SqlDateKeywordException ex)
            => _logger.LogInformation("{Message} It is used unquoted on {Database}.", ex.Message, connection.Database);
    }
}
