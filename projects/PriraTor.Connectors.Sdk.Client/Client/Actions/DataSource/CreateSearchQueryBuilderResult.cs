namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>The result of a data source call: success with its value, or an error message.</summary>
public sealed class CreateSearchQueryBuilderResult : DataSourceResult<ISearchQueryBuilder>
{
    CreateSearchQueryBuilderResult(bool success, ISearchQueryBuilder value, string error_message) : base(success, value, error_message)
    {
    }

    public static CreateSearchQueryBuilderResult Success(ISearchQueryBuilder builder) => new(true, builder, null);

    public static CreateSearchQueryBuilderResult Error(string message) => new(false, default, message);
}
