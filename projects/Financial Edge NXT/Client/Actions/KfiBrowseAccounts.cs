/*
 * Lets a user pick a general ledger account, either from a full list or through a search dialog,
 * and turns each AccountSummary into a display string and a hidden string. Both strings come from
 * user-set format settings, where each {PropertyName} placeholder is replaced by reflection with
 * that account's property value. SettingDefinitions registers those settings and attaches a browse
 * handler that builds the formats from chosen AccountSummary property names. GetFieldValues loads
 * every account once per session through the session cache, then formats and naturally sorts them.
 * ShowBrowseDialog instead queries the API on every search and formats only the single chosen
 * account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.GeneralLedger;
using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
    [ActionDescriptor("BrowseAccounts",
        "Browse for Account",
        Description = "Browse for an Account.")]
    class KfiBrowseAccounts : IKfiBrowse
    {
        /// <summary>
        /// These ids name the settings created in SettingDefinitions, and the other methods use the
        /// same ids to read the user's values back from kfi_field_settings.
        /// </summary>
        private const string DISPLAY_AS_LIST = "DisplayAsList";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        /// <summary>
        /// Used to create a GeneralLedgerApi client whenever one is needed; each method disposes
        /// the client it created before returning.
        /// </summary>
        private readonly Connector _connector;
        

        public KfiBrowseAccounts(Connector connector)
        {
            _connector = connector;
        }


        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // Specifies whether or not the values are to be displayed as a list or as a term.
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Display as drop down list",
                "true", "false", false);

            // Get a Display Value Format.
            kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format",
                "Specify the format to use for the display value returned from the selected item (ie. \"{VendorName}\")", ConnectorBrowseButtons.None,
                ConnectorEditModes.NotSet, "");

            // Get a Hidden Value Format.
            kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Hidden Value Format",
                "Specify the format to use for the output value returned from the selected item (ie. \"{VendorId}\")", ConnectorBrowseButtons.None,
                ConnectorEditModes.NotSet, "");


            // The handler is attached to this settings instance, so browsing either format setting
            // opens the property picker in OnBrowseKfiFieldSetting.
            kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;

            return true;
        }

        /// <summary>
        /// Only the two format settings are handled here; any other setting id passes through with
        /// e left unchanged.
        /// </summary>
        void OnBrowseKfiFieldSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var setting_name = e.CurrentSetting.Id;

                if (setting_name == DISPLAY_VALUE_FORMAT || setting_name == HIDDEN_VALUE_FORMAT)
                {
                    // Get the list of member names belonging to the AccountSummary
                    e.Context.LogDebugMessage(LogLevel.Verbose, "Getting AccountSummary member names");

                    // Names come from reflection over AccountSummary's public properties and are
                    // sorted alphabetically, so the list always matches the type's current
                    // properties.
                    var propertyNames = from member in typeof(AccountSummary).GetProperties()
                                        select member.Name into name
                                        orderby name
                                        select name;

                    IEnumerable<string> selected_names;

                    var result = e.Context.FormTools.ShowChooseFromListForm(
                        "Account Summary Properties",
                        "Select a Property",
                        propertyNames,
                        null,
                        true,
                        out selected_names,
                        "",
                        e.Context.OwnerWindow);

                    if (result == ActionResult.OK)
                    {
                        // Wrap the selected names in '{}'
                        var wrapped_selected_names = from name in selected_names
                            select "{" + name + "}";

                        // The += appends to the text already in the setting instead of replacing
                        // it; picking properties A and B yields "{A}||{B}", and since "||" is not
                        // a placeholder it appears literally between the two values in the output.
                        e.NewValue += string.Join("||", wrapped_selected_names);
                    }
                    else
                    {
                        // A cancelled pick leaves the setting's existing value untouched.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and reported to the user, and the edit is cancelled instead
                // of the exception reaching the settings UI.
                e.Context.LogException(LogLevel.Error, ex);
                e.Context.LogUserErrorMessage("OnBrowseKfiFieldSetting Ex: " + ex.Message);
                e.Cancel = true;
            }
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // If the Hidden Value Format is set, we will return hidden data (if not set the display data is the same as hidden data)
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

            return ActionResult.OK;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
            List<string> display_values, List<string> hidden_values)
        {
            try
            {
                context.LogDebugMessage(LogLevel.Verbose, "Getting account numbers list");
                // On the first call in a session this fetches every account; later calls return
                // the cached list.
                var documents = GetAccountsListCached(context, connection_settings);

                // Either format may be empty, in which case every account gets an empty string for
                // that value.
                var lookup_items = GetLookupItemsFromCollection(context, documents, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

                // Both lists are cleared and refilled in the same order, so index i in each list
                // refers to the same account.
                PopulateFieldValuesWithLookupItems(display_values, hidden_values, lookup_items);

                return ActionResult.OK;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("GetFieldValues Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // A checked box makes the field a drop-down list; unchecked makes it a term.
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.List : KfiFieldTypes.Term;

            return ActionResult.OK;
        }

        public ActionResult ShowBrowseDialog(
            IContext context,
            ISettings connection_settings,
            ISettings kfi_field_settings,
            List<string> display_values,
            List<string> hidden_values)
        {
            try
            {
                using (var form = new AccountSearch_Form())
                {
                    // The form calls this on each search. search_field is ignored, and every call
                    // creates a new client and queries the API directly, bypassing the account
                    // cache.
                    BaseSearch_Form.SearchDelegate search_cb = delegate (string search_field, string filter_value, int max_results)
                    {
                        context.LogDebugMessage(LogLevel.Verbose, $"Searching accounts: FilterText='{filter_value}'");
                        return SearchAccounts(context, connection_settings, filter_value, max_results);
                    };

                    AccountSummary account;
                    var dialog_result = form.ShowDialog(
                        context,
                        null,
                        context.OwnerWindow,
                        "Search for Account",
                        search_cb,
                        false,
                        null,
                        out account);

                    // Only OK produces values: each list ends up holding exactly one entry built
                    // from the selected account. Any other result falls through to Cancelled with
                    // both lists left as they were.
                    if (dialog_result == DialogResult.OK)
                    {
                        display_values.Clear();
                        display_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, account));
                        hidden_values.Clear();
                        hidden_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value, account));
                        return ActionResult.OK;
                    }
                }

                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// The sorted sequence is deferred, so it is enumerated once for display_values and again
        /// for hidden_values. OrderBy is stable, so accounts with equal display values keep their
        /// source order in both passes, and the two lists stay aligned.
        /// </summary>
        static void PopulateFieldValuesWithLookupItems(List<string> display_values, List<string> hidden_values, IEnumerable<LookupItem> lookup_items)
        {
            // Sort the list by display value
            lookup_items = lookup_items.OrderBy(i => i.DisplayValue, new NaturalComparer());

            display_values.Clear();
            display_values.AddRange(from item in lookup_items select item.DisplayValue);
            hidden_values.Clear();
            hidden_values.AddRange(from item in lookup_items select item.HiddenValue);
        }

        /// <summary>
        /// The cache key "Accounts" lives on the client session. The first call pages through all
        /// accounts via CollectionUtil.GetAll and stores them, and later calls in that session
        /// return the stored list without contacting the API.
        /// </summary>
        IEnumerable<AccountSummary> GetAccountsListCached(IContext context, ISettings connection_settings)
        {
            try
            {
                using (var client = _connector.CreateClientApi<GeneralLedgerApi>(context, connection_settings))
                {
                    if (client.Session.Cache.Contains("Accounts") == false)
                    {
                        var cache = new MemoryCache<AccountSummary>();

                        cache.Items = CollectionUtil.GetAll((offset, limit) =>
                        {
                            var request = client.SearchAccountAsync(offset, limit);
                            // Blocks until the page arrives; async failures surface as
                            // AggregateException, which the catch below unwraps.
                            var result = request.GetAwaiter().GetResult();
                            return new PageResult<AccountSummary>(result.Count, result.Value);
                        }).ToList();

                        client.Session.Cache.Add("Accounts", cache);
                    }

                    return client.Session.Cache.GetItems<AccountSummary>("Accounts");
                }
            }
            catch (AggregateException ex)
            {
                // Only the first inner exception of the flattened aggregate is rethrown, so
                // callers see the underlying error rather than the wrapper.
                throw ex.Flatten().InnerException;
            }
        }

        IEnumerable<AccountSummary> SearchAccounts(
            IContext context,
            ISettings connection_settings,
            string search_text,
            int max_results)
        {
            using (var client = _connector.CreateClientApi<GeneralLedgerApi>(context, connection_settings))
            {
                // max_results is passed through so paging stops once the dialog's limit is
                // reached.
                return CollectionUtil.GetAll((offset, limit) =>
                {
                    var request = client.SearchAccountAsync(offset, limit, search_text);
                    var result = request.GetAwaiter().GetResult();
                    return new PageResult<AccountSummary>(result.Count, result.Value);
                }, max_results: max_results);
            }
        }

        /// <summary>
        /// Null items are skipped. Each remaining item becomes one LookupItem with both formats
        /// applied, and nothing is evaluated until the result is enumerated.
        /// </summary>
        static IEnumerable<LookupItem> GetLookupItemsFromCollection<T>(
            IContext context,
            IEnumerable<T> collection,
            string display_value_format,
            string hidden_value_format)
        {
            return
                from item in collection.NonNull()
                select new LookupItem
                {
                    DisplayValue = ReplaceValueFormatPlaceholders(context, display_value_format, item),
                    HiddenValue = ReplaceValueFormatPlaceholders(context, hidden_value_format, item),
                };
        }

        /// <summary>
        /// Holds the display and hidden strings of one account until
        /// PopulateFieldValuesWithLookupItems splits them into two lists.
        /// </summary>
        private class LookupItem
        {
            public string DisplayValue { get; set; }
            public string HiddenValue { get; set; }
        }

        private static string ReplaceValueFormatPlaceholders(IContext context, string value_format, object query_object)
        {
            // A null format is treated as empty, so Regex.Replace gets a string and returns an
            // empty one.
            value_format = value_format ?? "";

            // Expression to return a string value for an object property
            MatchEvaluator property_value = match => GetObjectPropertyValueString(context, query_object, match.Groups[1].Value);

            // Each brace pair holding at least one character other than a closing brace is
            // replaced by the named property's value, and other text is kept. For example, "{Name}
            // ({Number})" with Name "Cash" and Number "1000" gives "Cash (1000)". Empty braces
            // "{}" do not match and stay in the output.
            return Regex.Replace(value_format, @"\{([^\}]+)\}", property_value, RegexOptions.IgnoreCase);
        }

        private static string GetObjectPropertyValueString(IContext context, object input_object, string property_name)
        {
            object output_object = null;
            try
            {
                // If the lookup throws, the error is only logged and output_object stays null.
                output_object = CommonFunctions.GetPropertyValue(input_object, property_name);
            }
            catch (Exception e)
            {
                context.LogException(LogLevel.Error, e);
            }
            // A null result, from a failed lookup or a null property, leaves nothing in place of
            // the placeholder.
            return output_object?.ToString();
        }
    }
}
