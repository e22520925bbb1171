/*
 * Quotes column and table names for search queries over an ODBC connection, which the builder
 * keeps and disposes with itself. Each quoting call creates and disposes its own identifier
 * formatter. When formatting throws SqlDateKeywordException, the error is logged and the raw name
 * is returned.
 */
using System.Linq;
using System.Data.Odbc;
using System.Data.OleDb;

using PriraTor.Connectors.Odbc.Data;
using PriraTor.Connectors.Odbc.Data.Windows;
using PriraTor.Connectors.Odbc.Data.Windows.Odbc;
using PriraTor.Connectors.Sdk.Client.Actions.DataSource;

using Microsoft.Extensions.Logging;
using System;

namespace PriraTor.Connectors.Odbc.Client.Actions
{
	internal class DataSourceSearchQueryBuilder : ISearchQueryBuilder
	{
		private readonly ILogger _logger;
		private readonly OdbcConnection _connection;

		public DataSourceSearchQueryBuilder(ILogger logger, OdbcConnection connection)
		{
			_logger = logger;
			_connection = connection;
		}

		public string QuoteColumnName(string column_name)
		{
			using (var formatter = new OdbcSqlIdentifierFormatter(_connection))
			{
				try
				{
					return new SqlNameFormatter(_logger).FormatSqlObjectName(formatter, _connection, column_name);
				}
				catch (SqlDateKeywordException ex)
				{
					new SqlDateLogging(_logger).LogKeywordException(_connection, ex);
					// Falling back to the unquoted name keeps the query buildable after the
					// keyword error is logged.
					return column_name;
				}
			}
		}

		public string QuoteTableName(string table_name)
		{
			using (var formatter = new OdbcSqlIdentifierFormatter(_connection))
			{
				// A name with a dot, such as "schema.table", is returned as given, with no
				// quoting.
				if (!table_name.Contains('.'))
				{
					try
					{
						return new SqlNameFormatter(_logger).FormatUserSqlObjectName(formatter, _connection, table_name);
					}
					catch (SqlDateKeywordException ex)
					{
						new SqlDateLogging(_logger).LogKeywordException(_connection, ex);
					}
				}
			}

			return table_name;
		}

		public RowLimitingKeywords RowLimitingKeyword => RowLimitingKeywords.WithoutSelectTop;

		/// <summary>
		/// Disposing the builder also disposes the connection passed to the constructor.
		/// </summary>
		public void Dispose() => _connection.Dispose();
	}
}
