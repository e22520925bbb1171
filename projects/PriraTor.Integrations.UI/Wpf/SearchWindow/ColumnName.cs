namespace PriraTor.Integrations.UI.Wpf.SearchWindow;

/// <summary>
/// Represents a column in a search results grid that can be searched and sorted.
/// </summary>
public record ColumnName
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ColumnName"/> class.
    /// </summary>
    public ColumnName()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ColumnName"/> class with the specified name.
    /// </summary>
    /// <param name="name">The name of the column.</param>
    public ColumnName(string name)
    {
        // The display name starts out equal to the internal name; an object initializer can still
        // override either, since both properties are init-only.
        Name = name;
        DisplayName = name;
    }

    /// <summary>
    /// Gets the internal identifier for the column.
    /// </summary>
    public string Name { get; init; }

    /// <summary>
    /// Gets the display name shown to users in the column header.
    /// </summary>
    public string DisplayName { get; init; }
}
