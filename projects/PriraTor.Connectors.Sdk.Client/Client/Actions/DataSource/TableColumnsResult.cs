namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>The result of a data source call: success with its value, or an error message.</summary>
public sealed class TableColumnsResult : DataSourceResult<System.Data.DataColumn[]>
{
    TableColumnsResult(bool success, System.Data.DataColumn[] value, string error_message) : base(success, value, error_message)
    {
    }

    public static TableColumnsResult Success(System.Data.DataColumn[] columns) => new(true, columns, null);

    public static TableColumnsResult Error(string message) => new(false, default, message);
}
