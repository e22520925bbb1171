using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>Validates values; errors are appended to validation_errors, is_valid is the verdict.</summary>
public interface IValidation : IActionProvider
{
    ActionResult ValidateValues(IContext context, ISettings connection_settings, ISettings validation_settings, IEnumerable<string> values_to_validate, IList<string> validation_errors, out bool is_valid);
}
