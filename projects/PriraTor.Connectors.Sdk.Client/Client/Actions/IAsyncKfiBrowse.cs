/*
 * Declares a browse provider's calls for a field: two synchronous queries that return an
 * ActionResult and give their answer through an out parameter, and an awaitable dialog call.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Sdk.Client.Actions;

/// <summary>The asynchronous IKfiBrowse (GetFieldValuesAsync is not offered by every provider).</summary>
public interface IAsyncKfiBrowse : IActionProvider
{
    ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data);

    ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type);

    /// <summary>
    /// The caller passes in both value lists, so the provider works on the caller's own list
    /// objects.
    /// </summary>
    Task<ActionResult> ShowBrowseDialogAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token);
}
