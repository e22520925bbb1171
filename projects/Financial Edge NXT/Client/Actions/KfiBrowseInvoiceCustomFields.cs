/*
 * Offers a browse over the invoice custom field definitions themselves, turning each definition
 * into text through two format templates. The Display Value Format and Hidden Value Format
 * settings hold templates with {Property} placeholders, and their browse buttons insert
 * placeholders chosen from the public properties of CustomFieldOptions. GetFieldValues formats
 * every cached custom field into a display and a hidden string and sorts the pairs by display
 * text. ShowBrowseDialog opens a search form and formats only the field the user picks.
 * ReplaceValueFormatPlaceholders fills each placeholder by reading the named property through
 * GetObjectPropertyValueString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.FinancialEdgeNxt.Forms;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
    [ActionDescriptor("BrowseInvoiceCustomFields",
                      "Browse for Invoice Custom Field",
                      Description = "Browse for an Invoice Custom Field.")]
    internal class KfiBrowseInvoiceCustomFields : IKfiBrowse
    {
        private const string DISPLAY_AS_LIST = "DisplayAsList";
        /// <summary>
        /// Template for the shown text, such as "{Name}".
        /// </summary>
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        /// <summary>
        /// Template for the hidden text; FieldReturnsHiddenData reports hidden data only when this
        /// setting is non-empty.
        /// </summary>
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        private readonly Connector _connector;

        public KfiBrowseInvoiceCustomFields(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Display as drop down list", "true", "false", false);
            kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{VendorName}\")");
            kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Hidden Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{VendorId}\")");

            // One handler serves both format settings.
            kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;

            return true;
        }

        private void OnBrowseKfiFieldSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var setting_id = e.CurrentSetting.Id;

                if ((setting_id == DISPLAY_VALUE_FORMAT) ||
                    (setting_id == HIDDEN_VALUE_FORMAT))
                {
                    e.Context.LogDebugMessage(LogLevel.Internal, "Getting CustomFieldOptions member names");
                    // Property names are read by reflection, so the list follows the public
                    // properties of CustomFieldOptions and is sorted alphabetically.
                    var member_names = typeof(CustomFieldOptions).GetProperties().Select(member => member.Name).OrderBy(name => name);

                    // The true argument allows several properties to be picked at once.
                    if (e.Context.FormTools.ShowChooseFromListForm("Custom Field Properties",
                                                                   "Select a Property",
                                                                   member_names,
                                                                   null,
                                                                   true, out IEnumerable<string> selected_names,
                                                                   "", e.Context.OwnerWindow) == ActionResult.Ok)
                    {
                        // Each name is wrapped in braces to match the placeholder pattern used by
                        // ReplaceValueFormatPlaceholders.
                        var member_name_values = selected_names.Select(name => "{" + name + "}");
                        // The new text is appended to e.NewValue, not put in its place. Picking
                        // Name and Type appends "{Name}||{Type}", with no separator between any
                        // text already in e.NewValue and the new part.
                        e.NewValue += String.Join("||", member_name_values);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                e.Context.LogException(LogLevel.Error, ex);
                e.Context.LogUserErrorMessage("OnBrowseKfiFieldSetting Ex: " + ex.Message);
                e.Cancel = true;
            }
        }

        public ActionResult FieldReturnsHiddenData(IContext context,
                                                   ISettings connection_settings,
                                                   ISettings kfi_field_settings,
                                                   out bool returns_hidden_data)
        {
            // A hidden format of "{Name}" gives true. With an empty format, the code below still
            // fills hidden_values, with empty strings.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
            return ActionResult.Ok;
        }

        public ActionResult GetFieldValues(IContext context,
                                           ISettings connection_settings,
                                           ISettings kfi_field_settings,
                                           List<string> display_values,
                                           List<string> hidden_values)
        {
            try
            {
                using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
                {
                    context.LogDebugMessage(LogLevel.Internal, "Getting custom fields list");
                    // Every invoice custom field is listed, whatever its type.
                    var custom_field_list = CachedLookups.GetInvoiceCustomFields(client);
                    var lookup_items = GetLookupItemsFromCollection(context, custom_field_list, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);
                    PopulateFieldValuesWithLookupItems(display_values, hidden_values, lookup_items);

                    return ActionResult.Ok;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("GetFieldValues Ex: " + ex.Message);
                return ActionResult.Failed;
            }
        }

        public ActionResult GetKfiFieldType(IContext context,
                                            ISettings connection_settings,
                                            ISettings kfi_field_settings,
                                            out KfiFieldTypes field_type)
        {
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.SelectOnly : KfiFieldTypes.EditableWithBrowse;
            return ActionResult.Ok;
        }

        public ActionResult ShowBrowseDialog(IContext context,
                                             ISettings connection_settings,
                                             ISettings kfi_field_settings,
                                             List<string> display_values,
                                             List<string> hidden_values)
        {
            try
            {
                using (var client = _connector.CreateClientApi<AccountsPayableApi>(context, connection_settings))
                {
                    using (var form = new CustomFieldSearch_Form()) 
                    { 
                        // The delegate ignores its search field, filter and limit arguments and
                        // returns the whole cached list.
                        BaseSearch_Form.SearchDelegate get_custom_fields = (search_field, filter_value, max_results) =>
                        {
                            context.LogDebugMessage(LogLevel.Internal, "Getting custom fields");
                            return CachedLookups.GetInvoiceCustomFields(client);
                        };

                        // The form is shown at once with no result limit, and the chosen
                        // definition comes back through custom_field.
                        if (form.ShowDialog(context, null, context.OwnerWindow, "Search for Custom Fields", get_custom_fields, delay_show: false, max_results: null, selected_item: out CustomFieldOptions custom_field) == DialogResult.OK)
                        {
                            display_values.Clear();
                            // Each list is replaced by the single formatted value of the chosen
                            // field.
                            display_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, custom_field));

                            hidden_values.Clear();
                            hidden_values.Add(ReplaceValueFormatPlaceholders(context, kfi_field_settings[HIDDEN_VALUE_FORMAT].Value, custom_field));

                            return ActionResult.Ok;
                        }
                    }

                    // Reached for any result other than OK, after the form has been disposed.
                    return ActionResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
                return ActionResult.Failed;
            }
        }

        private class LookupItem
        {
            public string DisplayValue { get; set; }
            public string HiddenValue { get; set; }
        }

        private static void PopulateFieldValuesWithLookupItems(List<string> display_values, List<string> hidden_values, IEnumerable<LookupItem> lookup_items)
        {
            // OrderBy is stable and both Selects below walk the same ordered sequence, so display
            // and hidden entries at the same index belong to the same item. Because the items come
            // from a lazy query, each enumeration formats them again.
            lookup_items = lookup_items.OrderBy(i => i.DisplayValue, new NaturalComparer());
            display_values.Clear();
            display_values.AddRange(lookup_items.Select(item => item.DisplayValue));

            hidden_values.Clear();
            hidden_values.AddRange(lookup_items.Select(item => item.HiddenValue));
        }

        private static IEnumerable<LookupItem> GetLookupItemsFromCollection<T>(IContext context, IEnumerable<T> collection, string display_value_format, string hidden_value_format)
        {
            // The query is lazy: formatting runs only when the result is enumerated. Null items
            // are skipped.
            return collection.NonNull().Select(item => new LookupItem()
            {
                DisplayValue = ReplaceValueFormatPlaceholders(context, display_value_format, item),
                HiddenValue = ReplaceValueFormatPlaceholders(context, hidden_value_format, item)
            });
        }

        /// <summary>
        /// A null format is treated as empty and gives "". With format "{Name} ({Type})" and a
        /// table field named Region, the result is "Region (Table)".
        /// </summary>
        private static string ReplaceValueFormatPlaceholders(IContext context, string value_format, object query_object)
        {
            value_format = value_format ?? "";

            MatchEvaluator replace_placeholder = (match) => GetObjectPropertyValueString(context, query_object, match.Groups[1].Value);
            // Group 1 captures the text between the braces as the property name. "{}" does not
            // match and stays in the output as literal text.
            return Regex.Replace(value_format, @"\{([^\}]+)\}", replace_placeholder, RegexOptions.IgnoreCase);
        }

        private static string GetObjectPropertyValueString(IContext context, object input_object, string property_name)
        {
            object property_value = null;
            try
            {
                // An exception from the lookup is logged, and the placeholder then resolves to
                // null instead of failing the whole list.
                property_value = CommonFunctions.GetPropertyValue(input_object, property_name, new char[] { '/' });
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
            }
            // A missing or null property gives null, which the regex replacement treats as an
            // empty string.
            return property_value?.ToString();
        }
    }
}
