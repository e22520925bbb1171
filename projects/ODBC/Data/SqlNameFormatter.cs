using System;
using System.Data.Common;
using System.Linq;

using PriraTor.Connectors.Odbc.Data.Windows.Odbc;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Data
{
    /// <summary>
    /// Quotes table and column names for the connection's driver. A SQL date-time keyword is not a name: it throws
    /// SqlDateKeywordException, and the caller uses it unquoted.
    /// </summary>
    internal class SqlNameFormatter
    {
        private static readonly string[] DateKeywords = { "CURRENT_DATE", "CURRENT_TIME", "CURRENT_TIMESTAMP" };

        private readonly ILogger _logger;

        public SqlNameFormatter(ILogger logger) => _logger = logger;

        /// <summary>
        /// A name as the data source gives it (a column of a table): quoted whole.
        /// </summary>
        public string FormatSqlObjectName(OdbcSqlIdentifierFormatter formatter, DbConnection connection, string name)
        {
            CheckDateKeyword(name);
            return Log(connection, name, formatter.QuoteIdentifier(name));
        }

        /// <summary>
        /// A name the user typed: trimmed, and quoted once even when the user quoted it already.
        /// </summary>
        public string FormatUserSqlObjectName(OdbcSqlIdentifierFormatter formatter, DbConnection connection, string name)
        {
            name = name.Trim();
            CheckDateKeyword(name);
            return Log(connection, name, formatter.QuoteIdentifier(formatter.UnquoteIdentifier(name)));
        }

        private static void CheckDateKeyword(string name)
        {
            if (DateKeywords.Contains(name, StringComparer.OrdinalIgnoreCase))
                throw new SqlDateKeywordException(name);
        }

        private string Log(DbConnection connection, string name, string quoted)
        {
            _logger.LogDebug("{Name} is {Quoted} on {Database}", name, quoted, connection.Database);
            return quoted;
        }
    }
}
