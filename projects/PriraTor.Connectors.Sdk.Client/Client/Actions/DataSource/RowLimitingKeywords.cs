namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>How the dialect limits the rows a query returns.</summary>
public enum RowLimitingKeywords
{
    WithoutSelectTop,
}
