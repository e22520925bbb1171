/*
 * Implements a browse field that fills paired display and output lists from a lookup query run
 * against a session. SettingDefinitions registers four settings. GetKfiFieldType and
 * FieldReturnsHiddenData read two of them back, to choose picklist or pure-browse mode and to
 * report whether an output value exists. GetFieldValues and ShowBrowseDialog take the same path:
 * obtain a session from the connector, then call LookupValue, which splits the query, substitutes
 * placeholders, runs it through LookupManager and copies each result's display and hidden values.
 * Any exception is logged and turned into ActionResult.Failed rather than propagated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Lookups;

using PriraTor.Connectors.Sdk.Core.Extensions;
using PriraTor.Connectors.Shared.Core.Extensions;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    class KfiBrowseLookupValues : IKfiBrowse
    {
        private const string DISPLAY_AS_LIST_PARAM_ID = "DisplayAsList";
        private const string LOOKUP_QUERY_PARAM_ID = "LookupQuery";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        private const string CHECKED_VALUE = "CheckBox:Checked";
        private const string UNCHECKED_VALUE = "CheckBox:Unchecked";

        private readonly Connector _connector;

        public KfiBrowseLookupValues(Connector connector)
        {
            // A null connector fails at construction, so the session calls below can rely on it
            // being set.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // The checkbox starts unchecked (false), which GetKfiFieldType maps to PureBrowse
            // until the user ticks it.
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST_PARAM_ID, "Display As List", "Check this option to display items in a drop down list when browsing for Appeals, Funds, or Packages",
                CHECKED_VALUE, UNCHECKED_VALUE, false);

            kfi_field_settings.AddTextSetting(LOOKUP_QUERY_PARAM_ID, "Lookup Query", "Enter the lookup query that should be used to find the target item");

            kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"Name:{FirstName}\")");
            kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{FirstName}\")");

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Only the output format decides this: null or empty gives false, while any other
            // text, even whitespace, gives true.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = kfi_field_settings[DISPLAY_AS_LIST_PARAM_ID].Checked ? KfiFieldTypes.Picklist : KfiFieldTypes.PureBrowse;

            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // When no session can be obtained, this returns Failed without logging here and
                // leaves the lists untouched.
                if (!_connector.GetOrCreateSession(context, connection_settings, out var session))
                {
                    return ActionResult.Failed;
                }

                return LookupValue(context, session, kfi_field_settings, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                // The warning keeps the full exception, including its stack trace, for the log,
                // while the user sees only the message.
                context.Logger.LogWarning(ex, ex.ToString());

                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failed;
            }
        }

        /// <summary>
        /// Does the same work as GetFieldValues; the lookup runs directly, and no dialog is opened
        /// in this method.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.GetOrCreateSession(context, connection_settings, out var session))
                {
                    return ActionResult.Failed;
                }

                return LookupValue(context, session, kfi_field_settings, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failed;
            }
        }

        private static ActionResult LookupValue(IContext context, RESession session, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // Clearing first means values from an earlier call never remain, and an exception
            // thrown before results are added leaves both lists empty.
            display_values.Clear();
            hidden_values.Clear();

            // Placeholders are replaced on each part below, after the split.
            var query = kfi_field_settings[LOOKUP_QUERY_PARAM_ID].Value;
            var display_format = kfi_field_settings[DISPLAY_VALUE_FORMAT].Value;
            var hidden_format = kfi_field_settings[HIDDEN_VALUE_FORMAT].Value;

            context.Logger.LogInformation($"Executing lookup query '{query}'");

            // Placeholders are replaced in each part separately after splitting, so substituted
            // text that contains '/' cannot create extra parts.
            var query_parts = query.SplitIgnoringEscapedDelimiters('/', '~').Select(part => context.ReplacePlaceholders(part));

            var lookup = new LookupQuery(query_parts, 1, display_format, hidden_format);

            var results = new LookupManager(context.Logger, session).Execute(lookup);

            context.Logger.LogInformation("Lookup returned {0} results", results.Count());

            // With no results, both lists stay empty and the method still reports Success.
            if (results.Any())
            {
                // Both lists are built from the same results in the same order, so
                // display_values[i] pairs with hidden_values[i].
                display_values.AddRange(results.Select(i => i.DisplayValue));
                hidden_values.AddRange(results.Select(i => i.HiddenValue));
            }

            return ActionResult.Success;
        }
    }
}
