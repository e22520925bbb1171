/*
 * Declares the data source lookup action. A provider reports a table's columns, creates a search
 * query builder, and runs a lookup query against the current value. Each call takes the connection
 * and lookup settings and can be cancelled.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client.Actions.DataSource;

namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>Looks values up in a data source table.</summary>
public interface IDataSourceLookup : IActionProvider
{
    /// <summary>
    /// table_name selects the table whose columns are returned in TableColumnsResult.
    /// </summary>
    Task<TableColumnsResult> GetTableColumnsAsync(IContext context, ISettings connection_settings, ISettings lookup_settings, string table_name, CancellationToken cancellation_token);

    Task<CreateSearchQueryBuilderResult> CreateSearchQueryBuilderAsync(IContext context, ISettings connection_settings, ISettings lookup_settings, CancellationToken cancellation_token);

    /// <summary>output_parameter is null when the query returns a table.</summary>
    Task<DataSourceQueryResult> ExecuteLookupAsync(IContext context, ISettings connection_settings, ISettings lookup_settings, string current_value, string query, DataSourceOutputParameter output_parameter, CancellationToken cancellation_token);
}
