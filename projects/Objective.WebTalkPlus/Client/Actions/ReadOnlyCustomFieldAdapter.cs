/*
 * Exposes an existing target field as a read-only custom field by forwarding each read of name,
 * value and selected type to that field, so nothing is copied.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions;

internal class ReadOnlyCustomFieldAdapter : IReadOnlyCustomField
{
    private readonly ITargetField _targetField;

    public ReadOnlyCustomFieldAdapter(ITargetField target_field)
    {
        _targetField = target_field;
    }

    public string Name => _targetField.Name;
    public string Value => _targetField.Value;
    public string SelectedType => _targetField.SelectedType;

}
