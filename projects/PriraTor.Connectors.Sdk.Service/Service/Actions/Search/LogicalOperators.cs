namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>How the filters of a search query combine.</summary>
public enum LogicalOperators
{
    And = 0,
    Or = 1
}
