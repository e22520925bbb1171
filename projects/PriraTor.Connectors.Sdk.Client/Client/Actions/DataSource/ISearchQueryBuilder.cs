namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>Quotes names and limits rows the way the data source's SQL dialect does.</summary>
public interface ISearchQueryBuilder
{
    string QuoteColumnName(string column_name);

    string QuoteTableName(string table_name);

    RowLimitingKeywords RowLimitingKeyword { get; }
}
