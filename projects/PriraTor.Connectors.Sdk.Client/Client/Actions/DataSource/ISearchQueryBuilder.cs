namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>
/// Quotes names and limits rows the way the data source's SQL dialect does. The caller disposes it when done, which
/// closes what it holds open, such as its connection to the data source.
/// </summary>
public interface ISearchQueryBuilder : System.IDisposable
{
    string QuoteColumnName(string column_name);

    string QuoteTableName(string table_name);

    RowLimitingKeywords RowLimitingKeyword { get; }
}
