/*
 * Holds a custom field's name, value and selected type as required init-only properties for
 * read-only use.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions;

internal record ReadOnlyCustomField : IReadOnlyCustomField
{
    public required string Name { get; init; }
    public required string Value { get; init; }
    public required string SelectedType { get; init; }

}
