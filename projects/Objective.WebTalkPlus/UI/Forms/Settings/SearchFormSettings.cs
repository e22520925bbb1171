/*
 * Internal init-only record of a search form's position, default and searchable object types, and
 * default field, operator and value.
 */
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Forms.Settings;

internal record SearchFormSettings
{
    public WindowPosition FormPosition { get; init; }
    public string DefaultObjectType { get; init; }
    public string[] SearchableObjectTypes { get; init; }
    public string DefaultSearchField { get; init; }
    public string DefaultSearchOperator { get; init; }
    public string DefaultSearchValue { get; init; }
    /// <summary>
    /// Stays false unless an object initializer sets it.
    /// </summary>
    public bool AllowMultiSelect { get; init; } = false;
}
