using System.Data.Odbc;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Data.Windows.Odbc
{
    /// <summary>
    /// Opens connections through the ODBC driver manager by data source name.
    /// </summary>
    internal class OdbcConnectionFactory
    {
        private readonly ILogger _logger;

        public OdbcConnectionFactory(ILogger logger) => _logger = logger;

        /// <summary>
        /// An open connection. The user and password are added only when given, the suffix is appended as it is, and a
        /// connection the driver refuses throws its OdbcException.
        /// </summary>
        public OdbcConnection Open(OdbcConnectionParameters parameters)
        {
            var builder = new OdbcConnectionStringBuilder { Dsn = parameters.DataSource };
            if (!string.IsNullOrEmpty(parameters.UserId))
                builder["UID"] = parameters.UserId;
            if (!string.IsNullOrEmpty(parameters.Password))
                builder["PWD"] = parameters.Password;

            var connection_string = builder.ConnectionString;
            if (!string.IsNullOrEmpty(parameters.Suffix))
                connection_string += ";" + parameters.Suffix;

            var connection = new OdbcConnection(connection_string) { ConnectionTimeout = parameters.Timeout };
            try
            {
                _logger.LogDebug("Opening ODBC data source {DataSource}", parameters.DataSource);
                connection.Open();
                return connection;
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }
    }
}
