/*
 * Offers a browse over the fixed table values of one invoice custom field from the accounts
 * payable API. SettingDefinitions adds a Custom Field name setting and a Display As List checkbox,
 * and hooks a handler that lets the user pick the name from the cached invoice custom fields.
 * GetFieldValues and ShowBrowseDialog each open their own client and call ResolveCustomField to
 * find that field and check it is a table type. They then drop null table values and sort the rest
 * with NaturalComparer. GetFieldValues returns the whole list, while ShowBrowseDialog lets the
 * user pick one value. Only display values are ever produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PriraTor.Connectors.FinancialEdgeNxt.Shared;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi;
using PriraTor.Connectors.FinancialEdgeNxt.SkyApi.AccountsPayable;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

namespace PriraTor.Connectors.FinancialEdgeNxt.Client.Actions
{
    [ActionDescriptor("BrowseInvoiceCustomFieldValues",
                      "Browse for Invoice Custom Field Value",
                      Description = "Browse for an Invoice Custom Field Value.")]
    internal class KfiBrowseInvoiceCustomFieldValues : IKfiBrowse
    {
        /// <summary>
        /// Id of the setting that holds the custom field name; ResolveCustomField reads the value
        /// back under this same key.
        /// </summary>
        private const string CUSTOM_FIELD = "CustomField";
        /// <summary>
        /// Id of the checkbox that GetKfiFieldType reads to choose between a drop-down and an
        /// editable field.
        /// </summary>
        private const string DISPLAY_AS_LIST = "DisplayAsList";

        private readonly Connector _connector;

        public KfiBrowseInvoiceCustomFieldValues(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddBrowseSetting(CUSTOM_FIELD, "Custom Field", "The custom field to query.");
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Display as drop down list", "true", "false", false);
            // The event fires for the settings' browse buttons, so the handler checks the setting
            // id before acting.
            kfi_field_settings.SettingBrowsing += OnBrowseKfiFieldSetting;

            return true;
        }

        private void OnBrowseKfiFieldSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                var setting_id = e.CurrentSetting.Id;
                if (setting_id == CUSTOM_FIELD)
                {
                    // A client is created per browse and disposed when the block ends.
                    using (var client = _connector.CreateClientApi<AccountsPayableApi>(e.Context, e.ConnectionSettings))
                    {
                        // Only names are offered, sorted with the default string comparer rather
                        // than the NaturalComparer used for values below.
                        var custom_field_list = CachedLookups.GetInvoiceCustomFields(client).Select(i => i.Name).OrderBy(name => name).ToList();
                        // No initial selection is passed; selected_tax_code receives the chosen
                        // custom field name, not a tax code.
                        if (e.Context.FormTools.ShowChooseFromListForm("Custom Fields", String.Empty, custom_field_list, (string)null, out string selected_tax_code, "", e.Context.OwnerWindow) == ActionResult.Ok)
                        {
                            e.NewValue = selected_tax_code;
                        }
                        else
                        {
                            // Any result other than Ok cancels the browse.
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown to the user and the browse cancelled, so no
                // exception leaves the event handler.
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
            // Values come only through display_values, so the hidden list is never used.
            returns_hidden_data = false;
            return ActionResult.Ok;
        }

        /// <summary>
        /// Returns false after logging a warning and a user message for each failure. custom_field
        /// stays null when the name is empty or unmatched, but holds the found field when it fails
        /// the table-type check.
        /// </summary>
        private bool ResolveCustomField(IContext context, ISettings kfi_field_settings, AccountsPayableApi client, out CustomFieldOptions custom_field)
        {
            custom_field = null;

            // Placeholders are expanded before the check, so a setting that expands to an empty
            // string also fails.
            var custom_field_name = context.ReplacePlaceholders(kfi_field_settings[CUSTOM_FIELD].Value);
            if (string.IsNullOrEmpty(custom_field_name))
            {
                context.LogDebugMessage(LogLevel.Warning, "Customm Field name is required to browse values.");
                context.LogUserErrorMessage("Customm Field name is required to browse values.");
                return false;
            }

            context.LogDebugMessage(LogLevel.Internal, "Getting custom fields");
            var custom_field_list = CachedLookups.GetInvoiceCustomFields(client);

            // Matching ignores case under the current culture, so a setting of "region" finds a
            // field named "Region"; the first match in list order wins.
            custom_field = custom_field_list.FirstOrDefault(i => string.Equals(i.Name, custom_field_name, StringComparison.CurrentCultureIgnoreCase));
            if (custom_field == null)
            {
                context.LogDebugMessage(LogLevel.Warning, $"Could not find Custom Field '{custom_field_name}'.");
                context.LogUserErrorMessage($"Could not find Custom Field '{custom_field_name}'.");
                return false;
            }

            // Only table-type fields carry a TableValues list to browse.
            if (custom_field.Type != CustomFieldOptionsType.Table)
            {
                context.LogDebugMessage(LogLevel.Warning, $"Custom Field does not support table values. Type={custom_field.Type}");
                context.LogUserErrorMessage($"Custom Field does not support table values. Type={custom_field.Type}");
                return false;
            }

            return true;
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
                    // The reason was already logged inside ResolveCustomField.
                    if (!ResolveCustomField(context, kfi_field_settings, client, out CustomFieldOptions custom_field))
                    {
                        return ActionResult.Failed;
                    }

                    context.LogDebugMessage(LogLevel.Internal, "Getting custom field values list");

                    // NonNull drops null entries before sorting, so the comparer never sees null.
                    var lookup_items = custom_field.TableValues.NonNull().OrderBy(value => value, new NaturalComparer()).ToList();
                    // The caller's list is emptied first so it holds exactly the current table
                    // values.
                    display_values.Clear();
                    display_values.AddRange(lookup_items);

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
            // Checked gives a select-only list; unchecked gives an editable field whose browse
            // button calls ShowBrowseDialog.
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
                    if (!ResolveCustomField(context, kfi_field_settings, client, out CustomFieldOptions custom_field))
                    {
                        return ActionResult.Failed;
                    }

                    context.LogDebugMessage(LogLevel.Internal, "Getting custom field values list");

                    var lookup_items = custom_field.TableValues.NonNull().OrderBy(value => value, new NaturalComparer()).ToList();
                    // The field's current first value, or null when the list is empty, is
                    // preselected in the dialog.
                    var selected_item = display_values.FirstOrDefault();
                    // selected_item is both the initial selection and the out target, so after Ok
                    // it holds the value the user chose.
                    if (context.FormTools.ShowChooseFromListForm($"{custom_field.Name} Values", string.Empty, lookup_items, selected_item, out selected_item, (string)null, context.OwnerWindow) == ActionResult.Ok)
                    {
                        display_values.Clear();
                        display_values.Add(selected_item);
                        return ActionResult.Ok;
                    }

                    // On any other dialog result display_values is left as it was.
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
    }
}
