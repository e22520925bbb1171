namespace PriraTor.Integrations.UI.Wpf.SearchWindow;

/// <summary>
/// Represents a search operator with its identifier and display name.
/// </summary>
public record SearchOperator
{
    /// <summary>
    /// Gets the internal identifier for the operator (eg. "eq", "contains", "starts_with").
    /// </summary>
    public required string Id { get; init; }

    /// <summary>
    /// Gets the display name shown to users in the UI.
    /// </summary>
    public required string DisplayName { get; init; }
}
