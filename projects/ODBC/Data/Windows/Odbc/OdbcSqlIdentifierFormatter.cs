using System;
using System.Data.Odbc;

namespace PriraTor.Connectors.Odbc.Data.Windows.Odbc
{
    /// <summary>
    /// Quotes names with the identifier quote character the connection's driver reports; a driver that reports none
    /// gets the names as they are.
    /// </summary>
    internal sealed class OdbcSqlIdentifierFormatter : IDisposable
    {
        private readonly OdbcConnection _connection;
        private readonly OdbcCommandBuilder _builder = new OdbcCommandBuilder();

        public OdbcSqlIdentifierFormatter(OdbcConnection connection) => _connection = connection;

        public string QuoteIdentifier(string name) => _builder.QuoteIdentifier(name, _connection);

        /// <summary>
        /// The name without its quotes; a name that is not quoted stays as it is.
        /// </summary>
        public string UnquoteIdentifier(string name) => _builder.UnquoteIdentifier(name, _connection);

        public void Dispose() => _builder.Dispose();
    }
}
