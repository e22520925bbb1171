/*
 * Checks a batch of values against one Xero list. The settings name the list, an optional where
 * clause and the item property to compare. Validation fetches the matching items once, turns that
 * property of each into text, and reports each value not among them. ValidateValues reads the
 * settings by the keys SettingDefinitions declares, two of them shared with
 * DefaultKfiBrowseProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Xero.Library;

namespace PriraTor.Connectors.Xero.Client.Actions
{
    /// <summary>
    /// Validates that each value is the named property (Name by default, compared without case) of an item of a
    /// Xero list, filtered by the optional where clause.
    /// </summary>
    [ActionDescriptor("Validation", "Validation", Description = "Validate values against a Xero list.")]
    internal class DefaultValidationProvider : IValidation
    {
        private const string PROPERTY = "Property";

        /// <summary>
        /// A fresh API client is built from the connection settings on each validation.
        /// </summary>
        private readonly Connector _connector;

        internal DefaultValidationProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // The list defaults to the first entry of DefaultKfiBrowseProvider.LISTS and is chosen
            // from them.
            setting_definitions.AddListSetting(DefaultKfiBrowseProvider.LIST, "List", "The Xero list the values must be in", ConnectorEditModes.ReadOnly, DefaultKfiBrowseProvider.LISTS[0], DefaultKfiBrowseProvider.LISTS);
            setting_definitions.AddTextSetting(DefaultKfiBrowseProvider.WHERE_CLAUSE, "Where Clause", "Only the items this clause holds for, e.g. Type == \"BANK\"");
            setting_definitions.AddTextSetting(PROPERTY, "Property", "The property a value must equal, e.g. Name", default_value: "Name");
            return true;
        }

        public ActionResult ValidateValues(IContext context, ISettings connection_settings, ISettings validation_settings, IEnumerable<string> values_to_validate, IList<string> validation_errors, out bool is_valid)
        {
            // Set first, so an early return or an exception leaves the batch reported as not
            // valid.
            is_valid = false;
            try
            {
                if (!_connector.CreateApiClient(context, connection_settings, out XeroClient client))
                {
                    return ActionResult.Failure;
                }

                var list = validation_settings[DefaultKfiBrowseProvider.LIST].Value;
                // The query blocks until it completes. The set compares with the current culture
                // and ignores case, so "bank" matches an item whose property is "BANK".
                var known = new HashSet<string>(
                    DefaultKfiBrowseProvider.Query(client, list, validation_settings[DefaultKfiBrowseProvider.WHERE_CLAUSE].Value).GetAwaiter().GetResult()
                        .Select(item => XeroUtility.GetObjectPropertyValueString(context, item, validation_settings[PROPERTY].Value)),
                    StringComparer.CurrentCultureIgnoreCase);

                is_valid = true;
                // Each missing value adds its own error, so a value given twice adds two; a null
                // value is looked up as empty. With known {Sales, Bank} and values [sales, Rent],
                // only Rent is reported and is_valid ends false.
                foreach (var value in values_to_validate.Where(v => !known.Contains(v ?? "")))
                {
                    validation_errors.Add($"'{value}' is not in the Xero {list}");
                    is_valid = false;
                }
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage(ex.Message);
                return ActionResult.Failure;
            }
        }
    }
}
