/*
 * Lets the user pick one enterprise metadata template and stores that template's key as the
 * field's single display value. ShowBrowseDialogAsync creates a client from the connection
 * settings and fetches all enterprise metadata templates. It then shows their display names in a
 * choose-from-list form and writes the key at the chosen index into display_values. Client
 * creation failure, a failed fetch or an exception each end the call with a non-success result.
 * The other members return fixed answers: no field settings, no hidden data, a multi-value field
 * type, and a field-values step that does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Box.Client.Actions
{
    class BrowseMetadataType : IAsyncKfiBrowse
    {
        private readonly Connector _connector;

        public BrowseMetadataType(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Adds no field settings and reports false, so this browse has nothing to configure per
        /// field.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            return false;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // Reported as multi-value, although the browse dialog stores exactly one entry.
            field_type = KfiFieldTypes.MultiValue;
            return ActionResult.Success;
        }

        public async Task<ActionResult> ShowBrowseDialogAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {
            try
            {
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Error;

                var result = await client.GetEnterpriseMetadataTemplatesAsync(cancellation_token);
                if (!result.Success)
                {
                    if (!result.Cancelled)
                        context.Logger.LogWarning(result.ErrorMessage);

                    return result.ToActionResult();
                }

                // Keys and display names come from the same sequence in the same order, so a form
                // index maps to the key at that position. For example, picking the second name
                // yields the second template key.
                var options = result.Value.Select(x => x.TemplateKey).ToArray();
                var option_descs = result.Value.Select(x => x.DisplayName).ToList();

                // Only a Success from the form uses the first selected index. Any other form
                // result is returned as UserCancelled.
                if (context.GetService<IFormTools>().ShowChooseFromListForm("Choose Metadata Type", "", option_descs, null, false, out IEnumerable<int> selected_indexes, null, context.OwnerWindowHandle) is var user_result && user_result == ActionResult.Success)
                {
                    var one = options[selected_indexes.First()];
                    // Clearing first leaves exactly one template key in the list, replacing any
                    // earlier value. hidden_values is left untouched.
                    display_values.Clear();
                    display_values.Add(one);

                    context.Logger.LogInformation("Item returned = " + one);

                    return ActionResult.Success;
                }

                return ActionResult.UserCancelled;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log, while the user sees only the method
                // name and message.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"{nameof(ShowBrowseDialogAsync)} Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        public Task<ActionResult> GetFieldValuesAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {
            // Completes at once without filling either list.
            return Task.FromResult(ActionResult.Success);
        }
    }
}
