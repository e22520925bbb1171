namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>The result of a data source call: success with its value, or an error message.</summary>
public sealed class DataSourceQueryResult : DataSourceResult<System.Data.DataTable>
{
    DataSourceQueryResult(bool success, System.Data.DataTable value, string error_message) : base(success, value, error_message)
    {
    }

    public static DataSourceQueryResult Success(System.Data.DataTable table) => new(true, table, null);

    public static DataSourceQueryResult Error(string message) => new(false, default, message);
}
