using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>
/// Browse for a key field (KFI) value. display_values and hidden_values are index-aligned; display_values[0]
/// holds the current value on entry. GetFieldValues is not part of it: not every provider offers it.
/// </summary>
public interface IKfiBrowse : IActionProvider
{
    ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data);

    ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type);

    ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values);
}
