/*
 * Lets the user pick an EWA indexing page in a browse window and stores the choice as the KFI
 * field's display value. ShowBrowseDialogAsync loads connection options, builds a client through
 * the injected Connector and opens the dialog seeded with the current display value. It then
 * writes back a serialised moniker of the chosen page's id and name. The field is reported as a
 * simple field without hidden data, and GetFieldValuesAsync leaves both value lists untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using PriraTor.Connectors.Ewa.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Integrations.UI.BrowseWindow;

using Microsoft.Extensions.Logging;


namespace PriraTor.Connectors.Ewa.Client.Actions
{

    public class PageBrowse :
        IAsyncKfiBrowse
    {

        private readonly Connector _connector;


        public PageBrowse(Connector connector)
        {

            _connector = connector;
        }


        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {

            // Registers the browse window settings with an empty argument; LoadBrowseOptions reads
            // them back with the same empty argument.
            setting_definitions.AddBrowseWindowSettings("");

            return true;
        }

        private static PageBrowseOptions LoadBrowseOptions(ISettings kfi_field_settings)
        {

            PageBrowseOptions browse_options = new()
            {
                BrowseWindowSettings = kfi_field_settings.LoadBrowseWindowSettings(""),
            };

            return browse_options;
        }


        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {

            returns_hidden_data = false;

            return ActionResult.Success;
        }


        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {

            field_type = KfiFieldTypes.SimpleField;

            return ActionResult.Success;
        }


        public Task<ActionResult> ShowBrowseDialogAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {

            try
            {

                ConnectionOptions connection_options = Connector.LoadConnectionOptions(context, connection_settings);

                // If no client can be created, the dialog is never shown and the action fails.
                if (!_connector.CreateClient(context, connection_options, out EwaClient ewa_client))
                {
                    return Task.FromResult(ActionResult.Failure);
                }

                PageBrowseOptions browse_options = LoadBrowseOptions(kfi_field_settings);

                // The first display value seeds the dialog; an empty list gives null here.
                string current_name = display_values.FirstOrDefault()!;

                // The mediator restricts browsing to the two page browse types listed.
                UI.EwaBrowseWindowMediator dialog_mediator = new(
                    context.Logger!,
                    ewa_client,
                    [UI.BrowseTypes.DFA_PAGE, UI.BrowseTypes.RIA_PAGE]);

                WebApps.Pages.Indexing.IndexingPage? indexing_page = UI.DialogUtil.ShowBrowseWindow<WebApps.Pages.Indexing.IndexingPage>(
                    context,
                    dialog_mediator,
                    current_name,
                    browse_options.BrowseWindowSettings);

                // A null page leaves display_values as they were and reports NoChange; a chosen
                // page replaces the whole list with one serialised moniker.
                if (indexing_page != null)
                {

                    ItemMonikerString item = new()
                    {
                        Id = indexing_page.Id,
                        Name = indexing_page.Name
                    };

                    context.Logger!.LogInformation("Item returned = " + item.Id);

                    display_values.Clear();
                    display_values.Add(item.Serialise());

                    return Task.FromResult(ActionResult.Success);
                }
                else
                {
                    return Task.FromResult(ActionResult.NoChange);
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from loading options, creating the client or the dialog,
                // is logged in full and shown to the user by message. It becomes Failure rather
                // than a faulted task.
                context.Logger!.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("ShowBrowseDialogAsync Ex: " + ex.Message);
                return Task.FromResult(ActionResult.Failure);
            }
        }


        public Task<ActionResult> GetFieldValuesAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {

            return Task.FromResult(ActionResult.Success);
        }
    }
}
