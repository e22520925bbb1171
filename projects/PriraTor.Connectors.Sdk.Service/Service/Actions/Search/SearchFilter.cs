namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>One condition of a search query: field, operator and value.</summary>
public class SearchFilter
{
    public SearchFilter(string field_id, FilterOperators filter_operator, string value)
    {
        FieldId = field_id;
        Operator = filter_operator;
        Value = value;
    }

    public string FieldId { get; }

    public FilterOperators Operator { get; }

    public string Value { get; }
}
