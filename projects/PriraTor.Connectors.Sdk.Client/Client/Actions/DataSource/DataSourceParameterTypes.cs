namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>The type of a data source parameter.</summary>
public enum DataSourceParameterTypes
{
    Text,
    VarChar,
    Int,
}
