using System;
using System.Data.Common;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Data.Windows
{
    /// <summary>
    /// Finds the provider factory of a connection.
    /// </summary>
    internal class DbProviderFactoriesExtensions
    {
        private readonly ILogger _logger;

        public DbProviderFactoriesExtensions(ILogger logger) => _logger = logger;

        /// <summary>
        /// The connection's own factory; where the framework can't tell it, the factory registered under the invariant
        /// name of the connection's provider (its type's namespace, e.g. "System.Data.Odbc").
        /// </summary>
        public DbProviderFactory SaferGetFactory(DbConnection connection)
        {
            try
            {
                var factory = DbProviderFactories.GetFactory(connection);
                if (factory != null)
                    return factory;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "The provider factory of {Connection} is not known", connection.GetType());
            }

            return DbProviderFactories.GetFactory(connection.GetType().Namespace);
        }
    }
}
