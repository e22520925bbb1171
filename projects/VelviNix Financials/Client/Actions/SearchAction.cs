/*
 * Backs a browse field with one search handler. The handler adds its own criteria settings, and
 * four shared settings set the display value, the window's columns, the page size and the window
 * position. ShowBrowseDialogAsync makes a client from the connection settings and gets the search
 * options from the handler. It then loads the first page through SearchAsync, passes the options
 * and that page to the search window, and turns each chosen record into text with Format. The
 * client lasts for one dialog call, and any exception along the way is logged and returned as an
 * error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    /// <summary>
    /// KFI search over one search handler: searches with the action's settings, shows the first page in the search
    /// window and returns the chosen record in the display value format.
    /// </summary>
    internal class SearchAction<TOptions, TModel> : IAsyncKfiBrowse where TOptions : class
    {
        /// <summary>
        /// Setting keys: the same strings register the settings in SettingDefinitions and read them
        /// back from the field settings.
        /// </summary>
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string DISPLAY_FIELDS = "DisplayFields";
        private const string PAGE_SIZE = "PageSize";
        private const string FORM_POSITION = "FormPosition";

        private readonly Connector _connector;
        private readonly ISearchHandler<TOptions, TModel> _searchHandler;

        public SearchAction(Connector connector, ISearchHandler<TOptions, TModel> search_handler)
        {
            _connector = connector;
            _searchHandler = search_handler;
        }

        /// <summary>
        /// The handler's settings are added first, then the shared ones, and the method always
        /// returns true. Page size defaults to "100" in a numeric box; the display format defaults
        /// to the handler's own format.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            _searchHandler.AddSettingsDefinitions(setting_definitions);
            setting_definitions.AddTextSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "The value returned: the record's fields in braces", ConnectorTextBoxValidations.None, _searchHandler.DefaultDisplayValueFormat);
            setting_definitions.AddTextSetting(DISPLAY_FIELDS, "Display Fields", "The fields the search window shows, separated by commas; blank shows all");
            setting_definitions.AddTextSetting(PAGE_SIZE, "Page Size", "The most records a search returns", ConnectorTextBoxValidations.Numeric, "100");
            setting_definitions.AddTextSetting(FORM_POSITION, "Form Position", "The search window's last position");
            return true;
        }

        /// <summary>
        /// Reports no hidden data, so this action never fills hidden_values.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Browse;
            return ActionResult.Success;
        }

        public async Task<ActionResult> ShowBrowseDialogAsync(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values, CancellationToken cancellation_token)
        {
            try
            {
                // When CreateClient fails it has already shown the user the reason, so only Error
                // is returned here.
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.Error;
                // The client is disposed at the end of the call when it implements IDisposable;
                // otherwise the as-cast yields null and the using does nothing.
                using (client as IDisposable)
                {
                    var search_params = _searchHandler.GetSearchParamsFromSettings(context, kfi_field_settings);
                    var results = await SearchAsync(context, client, search_params, kfi_field_settings, cancellation_token).ConfigureAwait(false);
                    // Splits on commas and trims each entry: "Name,,Account" and " Name , Account"
                    // both give ["Name", "Account"], and a blank value gives an empty list.
                    var display_fields = kfi_field_settings[DISPLAY_FIELDS].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
                    var dialog = new SearchDialogHandler<TOptions, TModel>(context, _searchHandler, new LocalisationHelper(), display_fields, kfi_field_settings[FORM_POSITION]);
                    // A result other than Success is returned as it is, and no display value is
                    // added.
                    var (action_result, selected_items) = dialog.ShowSearchWindow(client, search_params, results);
                    if (action_result != ActionResult.Success)
                        return action_result;
                    // Adds one display value per selected item, in the order the window returned
                    // the items.
                    display_values.AddRange(selected_items.Select(x => Format(kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, x)));
                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage("Search failed - " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// The first page of the search the settings describe: the records the search window opens with.
        /// </summary>
        internal async Task<List<TModel>> SearchAsync(IContext context, IFinancialsClient client, TOptions search_params, ISettings kfi_field_settings, CancellationToken cancellation_token)
        {
            // The page size is parsed with the invariant culture. A value that isn't a number
            // throws, and ShowBrowseDialogAsync catches that and reports an error. await using
            // disposes the result collection when this method returns.
            await using var results = _searchHandler.ExecuteSearchAsync(context, client, search_params, int.Parse(kfi_field_settings[PAGE_SIZE].Value, CultureInfo.InvariantCulture), cancellation_token);
            await results.GetFirstPageAsync().ConfigureAwait(false);
            // ToList copies the items into a new list before the collection is disposed.
            return results.Items.ToList();
        }

        /// <summary>
        /// Replaces each {Name} with the item's public property of that exact, case-sensitive name,
        /// formatted in the current culture. With Account "1000" and Name "Cash", "{Account} -
        /// {Name}" gives "1000 - Cash". An unknown name, a null item or a null value becomes an
        /// empty string. "{Account Name}" stays as typed, because \w+ matches no space.
        /// </summary>
        private static string Format(string format, TModel item)
            => Regex.Replace(format, @"\{(\w+)\}", m => Convert.ToString(item?.GetType().GetProperty(m.Groups[1].Value)?.GetValue(item), CultureInfo.CurrentCulture));
    }
}
