namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>How a search filter compares a field with its value; the other names are the spellings the connectors use.</summary>
public enum FilterOperators
{
    Equal = 0,
    Equals = Equal,
    EqualTo = Equal,
    IsEqualTo = Equal,
    Exact = Equal,
    IsExactly = Equal,
    Matches = Equal,

    Contains = 1,
    contains = Contains,
    Containing = Contains,

    StartsWith = 2,

    EndsWith = 3,

    /// <summary>Pattern match with wildcards.</summary>
    Like = 4,

    GreaterThan = 5,

    LessThan = 6
}
