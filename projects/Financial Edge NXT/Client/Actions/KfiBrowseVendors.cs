/*
 * Supplies a vendor lookup field. Its settings choose between a drop-down list and autocomplete,
 * and hold placeholder templates such as "{VendorName}" for the display and hidden values.
 * GetFieldValues loads every vendor into the client session cache under "Vendors" when that entry
 * is absent. It turns each vendor into a display/hidden pair by filling the templates through
 * reflection, then sorts the pairs naturally by display value. ShowBrowseDialog instead opens a
 * search form whose searches page through a name-filtered vendor list, and fills the same
 * templates from the one chosen item. Exceptions in either path are logged, shown to the user and
 * returned as ActionResult.Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using PriraTor.Connectors.FinancialEdgeNxt.Forms;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;

using PriraTor.Connectors.Sdk.Cache;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Forms;

using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
    [ActionDescriptor("BrowseVendors", "Browse for Vendor", Description = "Browse for a Vendor.")]
    internal class KfiBrowseVendors : IKfiBrowse
    {
        /// <summary>
        /// These ids define the settings and also index kfi_field_settings when reading them back,
        /// so both uses must keep the same strings.
        /// </summary>
        const string DISPLAY_AS_LIST = "DisplayAsList";
        const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        readonly Connector _connector;

        public KfiBrowseVendors(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Display as drop down list", "true", "false", false);
            kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", @"Specify the format to use for the display value returned from the selected item (ie. ""{VendorName}"")");
            kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Hidden Value Format", @"Specify the format to use for the output value returned from the selected item (ie. ""{VendorId}"")");

            // Subscribing here routes the browse buttons of both format settings to
            // OnBrowseKfiFieldSetting.
            kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;

            return true;
        }

        /// <summary>
        /// Offers the public VendorSummary property names alphabetically and appends each chosen
        /// one as a placeholder. For example, picking VendorId and VendorName appends
        /// "{VendorId}||{VendorName}", which later formats as the id, then "||", then the name,
        /// because only the braced parts are replaced. Other setting ids are ignored, and a
        /// dismissed list or an exception sets e.Cancel.
        /// </summary>
        private void OnBrowseKfiFieldSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var id = e.CurrentSetting.Id;
                if (id == DISPLAY_VALUE_FORMAT || id == HIDDEN_VALUE_FORMAT)
                {
                    e.Context.LogDebugMessage(LogLevel.DebugLow, "Getting VendorSummary member names");
                    var names = typeof(VendorSummary).GetProperties().Select(member => member.Name).OrderBy(name => name);
                    if (e.Context.FormTools.ShowChooseFromListForm("Vendor Summary Properties", "Select a Property", names, null, true, out IEnumerable<string> chosen_names, "", e.Context.OwnerWindow) == ActionResult.Success)
                    {
                        var placeholders = chosen_names.Select(name => "{" + name + "}");
                        // The += keeps any text NewValue already holds and adds the placeholders
                        // after it.
                        e.NewValue += string.Join("||", placeholders);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Warning, ex);
                e.Context.LogUserErrorMessage($"OnBrowseKfiFieldSetting Ex: {ex.Message}");
                e.Cancel = true;
            }
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Hidden data is reported only when a hidden template is set; a null or empty template
            // counts as none.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                context.LogDebugMessage(LogLevel.DebugLow, "Getting vendors list");
                IEnumerable<VendorSummary> vendors = GetVendorsListCached(context, connection_settings);

                // A null template is treated as empty by ReplaceValueFormatPlaceholders, so that
                // column gets empty strings rather than failing.
                var items = GetLookupItemsFromCollection(context, vendors, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

                PopulateFieldValuesWithLookupItems(display_values, hidden_values, items);
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Warning, ex);
                context.LogUserErrorMessage($"GetFieldValues Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // A checked box gives a drop-down list; an unchecked box gives autocomplete.
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.DropDownList : KfiFieldTypes.AutoComplete;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                using (var form = new VendorSearch_Form())
                {
                    // Each search opens its own API client inside SearchVendors, separate from the
                    // client passed to the form below.
                    BaseSearch_Form.SearchDelegate onSearchHandler = (search_field, filter_value, max_results) =>
                    {
                        context.LogDebugMessage(LogLevel.DebugLow, $"Searching vendors: FilterText='{filter_value}'");
                        return SearchVendors(context, connection_settings, filter_value, max_results);
                    };

                    using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
                    {
                        // On OK both lists are cleared and get exactly one entry each. Any other
                        // dialog result falls through to Cancel and leaves the lists untouched.
                        if (form.ShowDialog(context, client, null, context.OwnerWindow, "Search for Vendor", onSearchHandler, false, null, out var result_item) == System.Windows.Forms.DialogResult.OK)
                        {
                            display_values.Clear();
                            display_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, result_item));

                            hidden_values.Clear();
                            hidden_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value, result_item));

                            return ActionResult.Success;
                        }
                    }
                }

                return ActionResult.Cancel;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Warning, ex);
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.Error;
            }
        }

        #region Helpers

        private static void PopulateFieldValuesWithLookupItems(List<string> display_values, List<string> hidden_values, IEnumerable<LookupItem> lookup_items)
        {
            // Both lists are filled from this one sorted sequence, so display_values[i] and
            // hidden_values[i] belong to the same vendor. The query is deferred, so each AddRange
            // enumerates it and fills the placeholders again.
            lookup_items = lookup_items.OrderBy(i => i.DisplayValue, new NaturalComparer());

            display_values.Clear();
            display_values.AddRange(lookup_items.Select(item => item.DisplayValue));

            hidden_values.Clear();
            hidden_values.AddRange(lookup_items.Select(item => item.HiddenValue));
        }

        /// <summary>
        /// Fetches every page through CollectionUtil.GetAll, which calls the lambda with offset and
        /// limit, and stores the full list in the session cache. Later calls read the cached items
        /// instead of calling the server again.
        /// </summary>
        IEnumerable<VendorSummary> GetVendorsListCached(IContext context, ISettings connection_settings)
        {
            try
            {
                using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
                {
                    if (client.Session.Cache.Contains("Vendors") == false)
                    {
                        var vendor_cache = new MemoryCache<VendorSummary>
                        {
                            Items = CollectionUtil.GetAll<VendorSummary>((offset, limit) =>
                            {
                                // Blocks on the async call and passes the server's total count
                                // along with this page's items.
                                var paged_results = client.VendorListAsync(offset, limit).GetAwaiter().GetResult();
                                return new PageResult<VendorSummary>(paged_results.Count, paged_results.Value);
                            }).ToList()
                        };

                        client.Session.Cache.Add("Vendors", vendor_cache);
                    }

                    return client.Session.Cache.GetItems<VendorSummary>("Vendors");
                }
            }
            catch (AggregateException ex)
            {
                // Rethrows the first underlying exception, so callers log the API error itself
                // rather than the wrapper.
                throw ex.Flatten().InnerExceptions.First();
            }
        }

        /// <summary>
        /// Not cached, unlike GetVendorsListCached: each search sends vendor_name as the filter and
        /// caps the collected results at max_results.
        /// </summary>
        private IEnumerable<VendorSummary> SearchVendors(IContext context, ISettings connection_settings, string vendor_name, int max_results)
        {
            using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
            {
                return CollectionUtil.GetAll<VendorSummary>((offset, limit) =>
                {
                    var paged_results = client.VendorListAsync(offset, limit, vendor_name).GetAwaiter().GetResult();
                    return new PageResult<VendorSummary>(paged_results.Count, paged_results.Value);
                }, max_results);
            }
        }

        private static IEnumerable<LookupItem> GetLookupItemsFromCollection<T>(IContext context, IEnumerable<T> collection, string display_value_format, string hidden_value_format)
        {
            // Lazily projects each item into a pair, so the templates are filled only when the
            // result is enumerated.
            return collection.NonNull().Select(item => new LookupItem()
            {
                DisplayValue = ReplaceValueFormatPlaceholders(context, display_value_format, item),
                HiddenValue = ReplaceValueFormatPlaceholders(context, hidden_value_format, item),
            });
        }

        /// <summary>
        /// Replaces each "{Name}" holding at least one character with that property's text and
        /// keeps the text outside the braces. For example, "{VendorName} ({VendorId})" becomes the
        /// name followed by the id in parentheses, while "{}" stays as written. A property whose
        /// value is null adds nothing.
        /// </summary>
        private static string ReplaceValueFormatPlaceholders(IContext context, string value_format, object query_object)
        {
            var current_value_format = value_format ?? "";
            MatchEvaluator match_handler = delegate (Match match)
            {
                return GetObjectPropertyValueString(context, query_object, match.Groups[1].Value);
            };

            var result = Regex.Replace(current_value_format, @"\{([^\}]+)\}", match_handler, RegexOptions.IgnoreCase);
            return result;
        }

        /// <summary>
        /// A failed lookup is logged at Warning and yields null, so one bad placeholder gives empty
        /// text instead of aborting the whole list.
        /// </summary>
        private static string GetObjectPropertyValueString(IContext context, object input_object, string property_name)
        {
            object value = null;

            try
            {
                // The whole placeholder text, after trimming the braces, is passed as the property
                // name together with '/'.
                value = CommonFunctions.GetPropertyValue(input_object, property_name, '/');
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Warning, ex);
            }

            return value?.ToString();
        }

        /// <summary>
        /// Holds one formatted display/hidden pair until the pairs are sorted and split into the
        /// two lists.
        /// </summary>
        private class LookupItem
        {
            public string DisplayValue { get; set; }
            public string HiddenValue { get; set; }
        };
        #endregion
    }
}
