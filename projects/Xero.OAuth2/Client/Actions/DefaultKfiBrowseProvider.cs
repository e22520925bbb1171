/*
 * Offers a key-field browse over one Xero list, where settings pick the list, an optional filter
 * and the item properties used as display and hidden values. GetFieldValues and ShowBrowseDialog
 * both call TryGetValues. TryGetValues builds an API client from the connection settings, waits on
 * Query until it finishes, turns each item into a display/hidden pair and sorts the pairs by
 * display value. GetFieldValues returns every pair, while ShowBrowseDialog lists the display
 * values in a choose-from-list form and returns only the pair picked. Errors are logged and
 * returned as ActionResult.Failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Xero.Library;

namespace PriraTor.Connectors.Xero.Client.Actions
{
    /// <summary>
    /// Browses a Xero list (contacts by default) for a key field value: the display and hidden values are the
    /// items' properties the settings name (paths such as "Contact.Name"), filtered by the optional where clause.
    /// </summary>
    [ActionDescriptor("Browse", "Browse", Description = "Browse for a value from a Xero list.")]
    internal class DefaultKfiBrowseProvider : IKfiBrowse
    {
        internal const string LIST = "List";
        internal const string WHERE_CLAUSE = "WhereClause";
        private const string DISPLAY_VALUE = "DisplayValue";
        private const string HIDDEN_VALUE = "HiddenValue";

        /// <summary>
        /// The first entry is the default for the List setting, and every name here needs a
        /// matching case in Query, or browsing that list throws ArgumentException.
        /// </summary>
        internal static readonly string[] LISTS = { "Contacts", "Accounts", "Items", "TaxRates", "Currencies", "TrackingOptions", "Invoices", "PurchaseOrders" };

        private readonly Connector _connector;

        internal DefaultKfiBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // The default is LISTS[0], "Contacts", and the choices are exactly the LISTS entries.
            setting_definitions.AddListSetting(LIST, "List", "The Xero list to browse", ConnectorEditModes.ReadOnly, LISTS[0], LISTS);
            setting_definitions.AddTextSetting(WHERE_CLAUSE, "Where Clause", "Only the items this clause holds for, e.g. Name.StartsWith(\"A\")");
            setting_definitions.AddTextSetting(DISPLAY_VALUE, "Display Value", "The property shown, e.g. Name", default_value: "Name");
            setting_definitions.AddTextSetting(HIDDEN_VALUE, "Hidden Value", "The property returned as hidden data, e.g. ContactID");
            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Only an empty or null Hidden Value setting turns hidden data off; TryGetValues still
            // computes a hidden value for each item either way.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE].Value);
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.DropDownList;
            return ActionResult.Success;
        }

        /// <summary>
        /// Every item of the list, sorted by display value.
        /// </summary>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            if (!TryGetValues(context, connection_settings, kfi_field_settings, out var values))
            {
                return ActionResult.Failure;
            }

            // Both lists are cleared first so they hold only this call's values, and
            // display_values[i] pairs with hidden_values[i] because both come from the same sorted
            // list.
            display_values.Clear();
            display_values.AddRange(values.Select(v => v.Display));
            hidden_values.Clear();
            hidden_values.AddRange(values.Select(v => v.Hidden));
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            if (!TryGetValues(context, connection_settings, kfi_field_settings, out var values))
            {
                return ActionResult.Failure;
            }

            // The form gets the display values in sorted order with no indices preselected, so
            // each index it returns points straight into values.
            var result = context.FormTools.ShowChooseFromListForm("Browse " + kfi_field_settings[LIST].Value, "", values.Select(v => v.Display), new int[0], false, out var indices, owner: context.OwnerWindow);
            // The output lists change only on success; any other result from the form is passed
            // back unchanged and the lists are left as they were.
            if (result == ActionResult.Success)
            {
                // Only the first returned index is used, so exactly one pair is returned.
                var chosen = values[indices.First()];
                display_values.Clear();
                display_values.Add(chosen.Display);
                hidden_values.Clear();
                hidden_values.Add(chosen.Hidden);
            }
            return result;
        }

        private bool TryGetValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out List<(string Display, string Hidden)> values)
        {
            // values stays null on every failure path, so callers must check the returned bool
            // before using it.
            values = null;
            try
            {
                // A failed client creation returns false here without logging anything further.
                if (!_connector.CreateApiClient(context, connection_settings, out XeroClient client))
                {
                    return false;
                }

                // GetAwaiter().GetResult() blocks until the query finishes and rethrows its
                // exception unwrapped, so the catch below sees the real error.
                var items = Query(client, kfi_field_settings[LIST].Value, kfi_field_settings[WHERE_CLAUSE].Value).GetAwaiter().GetResult();
                // Each item's properties are looked up by the path strings in the settings, and
                // the pairs are ordered by display value with the SDK's NaturalComparer; OrderBy
                // is stable, so items with equal display values keep their query order.
                values = items
                    .Select(item => (XeroUtility.GetObjectPropertyValueString(context, item, kfi_field_settings[DISPLAY_VALUE].Value), XeroUtility.GetObjectPropertyValueString(context, item, kfi_field_settings[HIDDEN_VALUE].Value)))
                    .OrderBy(v => v.Item1, new Sdk.Common.NaturalComparer())
                    .ToList();
                return true;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log and its message is shown to the user;
                // returning false makes both callers return Failure.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The named list of the tenant, from the session's cache, filtered by the where clause.
        /// </summary>
        internal static async Task<IEnumerable<object>> Query(XeroClient client, string list, string where_clause)
        {
            // Every case passes the where clause, 0 and true in the same way, and the results are
            // returned as plain objects so that property paths can be resolved on any list type.
            switch (list)
            {
                case "Contacts": return await client.GetContactsAsync(where_clause, 0, true).ConfigureAwait(false);
                case "Accounts": return await client.GetAccountsAsync(where_clause, 0, true).ConfigureAwait(false);
                case "Items": return await client.GetItemsAsync(where_clause, 0, true).ConfigureAwait(false);
                case "TaxRates": return await client.GetTaxRatesAsync(where_clause, 0, true).ConfigureAwait(false);
                case "Currencies": return await client.GetCurrenciesAsync(where_clause, 0, true).ConfigureAwait(false);
                case "TrackingOptions": return await client.GetTrackingCategoryOptionsAsync(where_clause, 0, true).ConfigureAwait(false);
                case "Invoices": return await client.GetInvoicesAsync(where_clause, 0, true).ConfigureAwait(false);
                case "PurchaseOrders": return await client.GetPurchaseOrdersAsync(where_clause, 0, true).ConfigureAwait(false);
                // TryGetValues catches this exception, so a list name missing from this switch
                // shows up as a logged user error.
                default: throw new ArgumentException($"Unknown Xero list '{list}'");
            }
        }
    }
}
