namespace PriraTor.Integrations.UI.Wpf.SearchWindow;

/// <summary>
/// Represents a search condition (field, operator, and value) for a search query.
/// </summary>
public record FieldSearchCondition
{
    /// <summary>
    /// Gets the field to search in.
    /// </summary>
    public required SearchableField Field { get; init; }

    /// <summary>
    /// Gets the search operator to apply to the selected field.
    /// </summary>
    public required SearchOperator Operator { get; init; }

    /// <summary>
    /// Gets the value to search for.
    /// </summary>
    public required string Value { get; init; }
}
