/*
 * Runs the data-source lookup actions over ODBC and reports each outcome as a result object
 * instead of throwing. Every call opens its own connection through the injected factory, does one
 * piece of work and, apart from query builder creation, disposes the connection in a finally
 * block. Column discovery quotes the table name with the search query builder, then runs a query
 * that can match no rows, so only the schema comes back. Lookups are routed by their text and
 * arguments: modification statements, output-parameter calls and plain queries.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.Odbc.Data;
using PriraTor.Connectors.Odbc.Data.Windows;
using PriraTor.Connectors.Odbc.Data.Windows.Odbc;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.DataSource;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.Client.Actions
{
	public class DataSourceLookup : IDataSourceLookup
	{
		private readonly IOdbcConnectionFactory _connectionFactory;

		/// <summary>
		/// A null factory is rejected here, so later calls use it without checks.
		/// </summary>
		internal DataSourceLookup(IOdbcConnectionFactory connection_factory)
		{
			_connectionFactory = connection_factory ?? throw new ArgumentNullException(nameof(connection_factory));
		}

		/// <summary>
		/// Always reports true and ignores both arguments.
		/// </summary>
		public bool SettingDefinitions(IContext context, ISettings setting_definitions) => true;

		/// <summary>
		/// The work runs synchronously on the calling thread and the returned task is already
		/// complete; the lookup settings and cancellation token are not used.
		/// </summary>
		public Task<TableColumnsResult> GetTableColumnsAsync(IContext context, ISettings connection_settings, ISettings lookup_settings, string table_name, CancellationToken cancellation_token)
			=> Task.FromResult(GetTableColumnsCore(context, connection_settings, table_name));

		private TableColumnsResult GetTableColumnsCore(IContext context, ISettings connection_settings, string table_name)
		{
			// A null connection means opening failed, and error then holds the message passed back
			// to the caller.
			var (connection, error) = _connectionFactory.OpenConnection(context, connection_settings);
			if (connection == null)
			{
				return TableColumnsResult.Error(error);
			}

			try
			{
				var query_builder = new DataSourceSearchQueryBuilder(context.Logger, connection);
				// The name is quoted before it is put into the SQL text.
				table_name = query_builder.QuoteTableName(table_name);

				// The condition 0 = 1 is never true, so the result holds the table's column
				// metadata and no rows.
				using (var db_result = new SqlQuery(context.Logger).ExecuteNoThrow(connection, new DbProviderFactoriesExtensions(context.Logger).SaferGetFactory(connection), $"select * from {table_name} where 0 = 1"))
				{
					if (!db_result.Succeeded)
					{
						return TableColumnsResult.Error(db_result.ErrorMessage);
					}

					return TableColumnsResult.Success(db_result.DataTable.Columns.Cast<DataColumn>().ToArray());
				}
			}
			catch (Exception ex)
			{
				// The full exception is logged, but only its message goes into the result.
				context.Logger.LogError(ex, ex.ToString());
				return TableColumnsResult.Error(ex.Message);
			}
			finally
			{
				// Runs on every path, including the returns inside the using block and the catch.
				connection.Dispose();
			}
		}

		public Task<CreateSearchQueryBuilderResult> CreateSearchQueryBuilderAsync(IContext context, ISettings connection_settings, ISettings lookup_settings, CancellationToken cancellation_token)
			=> Task.FromResult(CreateSearchQueryBuilderCore(context, connection_settings));

		private CreateSearchQueryBuilderResult CreateSearchQueryBuilderCore(IContext context, ISettings connection_settings)
		{
			var (connection, error) = _connectionFactory.OpenConnection(context, connection_settings);
			if (connection == null)
			{
				return CreateSearchQueryBuilderResult.Error(error);
			}

			// The builder keeps this open connection for its later quoting calls, so it is not
			// disposed here.
			var query_builder = new DataSourceSearchQueryBuilder(context.Logger, connection);
			return CreateSearchQueryBuilderResult.Success(query_builder);
		}

		public Task<DataSourceQueryResult> ExecuteLookupAsync(IContext context, ISettings connection_settings, ISettings lookup_settings, string current_value, string query, DataSourceOutputParameter output_parameter, CancellationToken cancellation_token)
			=> Task.FromResult(ExecuteLookupCore(context, connection_settings, lookup_settings, current_value, query, output_parameter));

		private DataSourceQueryResult ExecuteLookupCore(IContext context, ISettings connection_settings, ISettings lookup_settings, string current_value, string query, DataSourceOutputParameter output_parameter)
		{
			var (connection, error) = _connectionFactory.OpenConnection(context, connection_settings);
			if (connection == null)
			{
				return DataSourceQueryResult.Error(error);
			}

			try
			{
				// The match is case-insensitive but has to be at the very start. For example,
				// "update t set a = 1" runs as a modification, while " UPDATE …" with a leading
				// space falls through to the query paths.
				if (new string[] { "INSERT INTO", "UPDATE", "DELETE FROM" }.Any(command => query.StartsWith(command, StringComparison.InvariantCultureIgnoreCase)))
				{
					DbResult db_result = new SqlQuery(context.Logger).ExecuteNonQueryNoThrow(connection, query);
					if (db_result.Succeeded)
					{
						// A successful modification returns no data of its own, so the caller gets
						// back a one-row table holding the current value.
						return DataSourceQueryResult.Success(CreateValidValueTable(current_value));
					}
					else
					{
						// The failing query text is added to the message to help trace the error.
						return DataSourceQueryResult.Error("Unable to run database modification - " + db_result.ErrorMessage + " - " + query);
					}
				}
				else if (output_parameter != null)
				{
					// Unsupported parameter types throw here, and the catch below turns that into
					// an error result.
					OdbcType output_type = OdbcTypeFromDataSourceParameterType(output_parameter.Type);
					return MapDbQueryResultToDataSourceQueryResult(
						new OdbcQuery(context.Logger).ExecuteWithOutputParam(connection, query, output_parameter.Name, output_type, output_parameter.Size));
				}
				else
				{
					return MapDbQueryResultToDataSourceQueryResult(
						new SqlQuery(context.Logger).ExecuteNoThrow(connection, new DbProviderFactoriesExtensions(context.Logger).SaferGetFactory(connection), query));
				}
			}
			catch (Exception ex)
			{
				context.Logger.LogError(ex, ex.ToString());
				return DataSourceQueryResult.Error(ex.Message);
			}
			finally
			{
				connection.Dispose();
			}
		}

		private static OdbcType OdbcTypeFromDataSourceParameterType(DataSourceParameterTypes parameter_type)
		{
			switch (parameter_type)
			{
				case DataSourceParameterTypes.Text:
					return OdbcType.Text;
				case DataSourceParameterTypes.VarChar:
					return OdbcType.VarChar;
				case DataSourceParameterTypes.Int:
					return OdbcType.Int;
				default:
					// The message shows both the enum name and its numeric value, so values
					// without a name can still be identified.
					throw new ArgumentException($"Parameter type of '{parameter_type}' ({(int)parameter_type}) has no conversion defined", nameof(parameter_type));
			}
		}

		private static DataSourceQueryResult MapDbQueryResultToDataSourceQueryResult(DbQueryResult db_result)
		{
			if (db_result.Succeeded)
			{
				return DataSourceQueryResult.Success(db_result.DataTable);
			}
			else
			{
				return DataSourceQueryResult.Error(db_result.ErrorMessage);
			}
		}

		private static DataTable CreateValidValueTable(string value)
		{
			var results_table = new DataTable();
			// A single string column, named OriginalValue, holds the value given.
			results_table.Columns.Add("OriginalValue", typeof(string));

			results_table.Rows.Add(value);

			return results_table;
		}
	}
}
