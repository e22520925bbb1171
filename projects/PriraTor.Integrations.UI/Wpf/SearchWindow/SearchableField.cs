namespace PriraTor.Integrations.UI.Wpf.SearchWindow;

/// <summary>
/// Represents a field that can be searched in a search window, including available operators.
/// </summary>
public record SearchableField
{
    /// <summary>
    /// Gets the internal identifier for the field.
    /// </summary>
    public required string Id { get; init; }

    /// <summary>
    /// Gets the display name shown to users in the UI.
    /// </summary>
    public required string DisplayName { get; init; }

    /// <summary>
    /// Gets the operators compatible with this field.
    /// </summary>
    public required IReadOnlyList<SearchOperator> CompatibleOperators { get; init; }
}
