/*
 * Lets a user pick an accounts payable invoice, either from a prebuilt list or through a search
 * dialog, and turns the chosen invoice into a display string and a hidden string. Both strings
 * come from field settings whose {Property} placeholders are filled from InvoiceSummary properties
 * by reflection, and the setting browse handler builds those placeholders for the user.
 * GetFieldValues loads every invoice once into the session cache, formats each one and sorts the
 * pairs by display text. ShowBrowseDialog instead runs a paged search inside a form and formats
 * only the selected invoice. The chooser for those placeholders only opens after
 * SettingDefinitions has attached the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.FinancialEdgeNxt.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
    [ActionDescriptor("BrowseInvoices", "Browse for Invoice", Description = "Browse for an Invoice.")]
    class KfiBrowseInvoices : IKfiBrowse
    {
        /// <summary>
        /// These ids are used both to define the settings and to read their values back later, so
        /// each pair must stay identical.
        /// </summary>
        private const string DISPLAY_AS_LIST = "DisplayAsList";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        private readonly Connector _connector;


        public KfiBrowseInvoices(Connector connector)
        {
            _connector = connector;
        }


        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Display as drop down list", "true", "false", false, "", "");
            kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{VendorName}\")", ConnectorBrowseButtons.None, ConnectorEditModes.None, "", "", "");
            kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Hidden Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{VendorId}\")", ConnectorBrowseButtons.None, ConnectorEditModes.None, "", "", "");

            // The handler is attached every time definitions are built, and it only reacts to the
            // two format settings.
            kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;

            return true;
        }

        private void OnBrowseKfiFieldSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var setting_id = e.CurrentSetting.Id;
                // Any other setting passes through untouched: NewValue is not changed and the edit
                // is not cancelled.
                if (setting_id == DISPLAY_VALUE_FORMAT || setting_id == HIDDEN_VALUE_FORMAT)
                {
                    e.Context.LogDebugMessage(LogLevel.Data, "Getting InvoiceSummary member names");
                    // The choices are the public property names of InvoiceSummary, sorted
                    // alphabetically, so any property can be referenced as a placeholder.
                    var members = typeof(InvoiceSummary).GetProperties().Select(member => member.Name).OrderBy(name => name);
                    if (e.Context.FormTools.ShowChooseFromListForm("Invoice Summary Properties", "Select a Property", members, null, true, out IEnumerable<string> selected_members, "", e.Context.OwnerWindow) == ActionResult.Success)
                    {
                        // Each chosen name is wrapped in braces and the names are joined with
                        // "||", so picking X and Y yields "{X}||{Y}". This is appended to the
                        // existing value rather than replacing it.
                        var select_value = selected_members.Select(name => "{" + name + "}");
                        e.NewValue += string.Join("||", select_value);
                    }
                    else
                    {
                        // Dismissing the chooser cancels the edit, so the setting keeps its
                        // previous value.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex);
                // The user sees the exception message, and the edit is cancelled below so a
                // half-built value is not stored.
                e.Context.LogUserErrorMessage("OnBrowseKfiFieldSetting Ex: " + ex.Message);
                e.Cancel = true;
            }
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Hidden data is reported only when a hidden format has been entered; an empty format
            // means only display values matter.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                context.LogDebugMessage(LogLevel.Data, "Getting Invoice numbers list");
                // The full invoice list comes from the session cache when present; otherwise it is
                // fetched from the API and then cached.
                var invoice_numbers = GetInvoicesListCached(context, connection_settings);

                var lookup_items = GetLookupItemsFromCollection(context, invoice_numbers, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
                PopulateFieldValuesWithLookupItems(display_values, hidden_values, lookup_items);

                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("GetFieldValues Ex: " + ex.Message);
                return ActionResult.Failed;
            }
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // A checked box gives a drop-down list filled by GetFieldValues; otherwise the field
            // is a lookup served by ShowBrowseDialog.
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.DropDownList : KfiFieldTypes.Lookup;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // The client must outlive the dialog because the search delegate captures it. The
                // using block ensures it is disposed after the selection is formatted.
                using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
                {
                    var lookup_item = BrowseInvoices(context, client);
                    // A null item means the dialog was not confirmed, which falls through to
                    // Cancelled and leaves both lists unchanged.
                    if (lookup_item != null)
                    {
                        // Each list is replaced by a single entry for the chosen invoice,
                        // formatted with the same placeholder rules as the drop-down list.
                        display_values.Clear();
                        display_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, lookup_item));
                        hidden_values.Clear();
                        hidden_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value, lookup_item));
                        return ActionResult.Success;
                    }
                }
                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
                return ActionResult.Failed;
            }
        }

        internal static InvoiceSummary BrowseInvoices(IContext context, AccountsPayableApi client)
        {
            using (var search_form = new InvoiceSearch_Form())
            {
                // The form calls this on each search; search_field is ignored and filter_value is
                // sent as the API's text filter.
                BaseSearch_Form.SearchDelegate search = (search_field, filter_value, max_results) =>
                {
                    context.LogDebugMessage(LogLevel.Data, $"Searching Invoices: FilterText='{filter_value}'");
                    return SearchInvoices(context, client, filter_value, max_results);
                };

                // Only an OK result returns the selection; any other result returns null.
                if (search_form.ShowDialog<InvoiceSummary>(context, null, context.OwnerWindow, "Search for Invoice", search, false, null, out var selected_item) == System.Windows.Forms.DialogResult.OK)
                {
                    return selected_item;
                }
            }
            return null;
        }
        /// <summary>
        /// Keeps an invoice's display and hidden strings together so that sorting cannot separate
        /// them.
        /// </summary>
        private class LookupItem
        {
            public string DisplayValue { get; set; }
            public string HiddenValue { get; set; }
        }

        private static void PopulateFieldValuesWithLookupItems(List<string> display_values,
      List<string> hidden_values, IEnumerable<LookupItem> lookup_items)
        {
            // Sorting happens before the pairs are split, so index i in display_values and
            // hidden_values always refers to the same invoice.
            lookup_items = lookup_items.OrderBy(i => i.DisplayValue, new NaturalComparer());
            display_values.Clear();
            display_values.AddRange(lookup_items.Select(item => item.DisplayValue));
            hidden_values.Clear();
            hidden_values.AddRange(lookup_items.Select(item => item.HiddenValue));
        }

        private IEnumerable<InvoiceSummary> GetInvoicesListCached(IContext context, ISettings connection_settings)
        {
            try
            {
                using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
                {
                    // The cache key is scoped to the client session, so the API is paged through
                    // only while "Invoices" is absent. Later calls in that session reuse the
                    // stored list.
                    if (!client.Session.Cache.Contains("Invoices"))
                    {
                        var cache_provider = new MemoryCache<InvoiceSummary>();
                        // Pages are requested by offset and limit, each awaited synchronously, and
                        // ToList forces every page to load before the list is cached.
                        cache_provider.Items = CollectionUtil.GetAll((offset, limit) =>
                        {
                            var task = client.InvoiceListAsync(offset, limit, null, null, null, null);
                            var result = task.GetAwaiter().GetResult();
                            return new PageResult<InvoiceSummary>(result.Count, result.Value);
                        }, 0).ToList();
                        client.Session.Cache.Add("Invoices", cache_provider);
                    }
                    return client.Session.Cache.GetItems<InvoiceSummary>("Invoices");
                }
            }
            catch (AggregateException ex)
            {
                // Blocking on the tasks can wrap API errors in an AggregateException. Rethrowing
                // the first flattened inner exception lets callers log the real message.
                throw ex.Flatten().InnerException;
            }
        }

        /// <summary>
        /// Unlike the cached list, this queries the API directly with search_text as the filter and
        /// passes max_results to CollectionUtil.GetAll.
        /// </summary>
        internal static IEnumerable<InvoiceSummary> SearchInvoices(IContext context, AccountsPayableApi client, string search_text, int max_results)
        {
            return CollectionUtil.GetAll((offset, limit) =>
            {
                var task = client.InvoiceListAsync(offset, limit, null, null, null, search_text);
                var result = task.GetAwaiter().GetResult();
                return new PageResult<InvoiceSummary>(result.Count, result.Value);
            }, max_results);
        }

        private static IEnumerable<LookupItem> GetLookupItemsFromCollection<T>(IContext context, IEnumerable<T> collection, string display_value_format, string hidden_value_format)
        {
            // This query is lazy: the placeholders are formatted only when the result is
            // enumerated.
            return from item in collection.NonNull() select new LookupItem
            {
                DisplayValue = ReplaceValueFormatPlaceholders(context, display_value_format, item),
                HiddenValue = ReplaceValueFormatPlaceholders(context, hidden_value_format, item)
            };
        }

        private static string ReplaceValueFormatPlaceholders(IContext context, string value_format, object query_object)
        {
            // A null format becomes empty, so an unset setting yields "" instead of an exception.
            value_format = value_format ?? "";
            System.Text.RegularExpressions.MatchEvaluator match_evaluator = (match) => GetObjectPropertyValueString(context, query_object, match.Groups[1].Value);
            // Group 1 captures the text between braces. For example, "{A} - {B}" with A = 1 and B
            // = "x" becomes "1 - x", while text outside the braces is copied unchanged.
            return System.Text.RegularExpressions.Regex.Replace(value_format, @"\{([^\}]+)\}", match_evaluator, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        private static string GetObjectPropertyValueString(IContext context, object input_object, string property_name)
        {
            object property_value = null;
            try
            {
                // The property is resolved through CommonFunctions.GetPropertyValue with '/'
                // passed as the separator character.
                property_value = CommonFunctions.GetPropertyValue(input_object, property_name, new[] { '/' });
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
            }
            // A lookup that fails or finds a null value returns null, which Regex.Replace inserts
            // as an empty string, so a bad placeholder disappears from the output instead of
            // stopping it.
            return property_value?.ToString();
        }
    }
}
