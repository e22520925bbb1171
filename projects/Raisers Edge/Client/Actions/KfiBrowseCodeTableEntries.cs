/*
 * Fills an index field with the descriptions of one code table's entries. The field settings hold
 * the table number and a Display As List check box, which chooses between a match list filled by
 * GetFieldValues and a lookup served by ShowBrowseDialog. Both methods open or reuse a session
 * through the connector and read entries through GetEntries. GetEntries parses the table number
 * and releases the table object once it has read the entries. Any exception, including a table
 * number that is not an integer, is logged, shown to the user and returned as FAILED.
 */
using BBREAPI7;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    /// <summary>
    /// Offers the entries of one code table, by its table number, as a drop-down list or through a
    /// choose-from-list dialog.
    /// </summary>
    internal class KfiBrowseCodeTableEntries : IKfiBrowse
    {
        private const string CODE_TABLE_NUMBER = "CodeTableNumber";
        private const string DISPLAY_AS_LIST = "DisplayAsList";

        private readonly Connector _connector;

        public KfiBrowseCodeTableEntries(Connector connector)
        {
            // Fails at construction, not at the first action, when no connector is given.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // The stored text may contain placeholders; GetEntries replaces them before parsing,
            // so the resolved text must be an integer.
            kfi_field_settings.AddTextSetting(CODE_TABLE_NUMBER, "Code Table Number", "Get the entries of the code table with this number.", ConnectorTextBoxValidations.Integer, "", "", "");
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Check this option to display items in a drop down list", "true", "false", false, "", "");

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;

            return ActionResult.SUCCESS;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // Checked gives a drop-down (MatchList), as the setting's description says; unchecked
            // gives Lookup.
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.MatchList : KfiFieldTypes.Lookup;

            return ActionResult.SUCCESS;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.GetOrCreateSession(context, connection_settings, out Library.RESession session))
                    return ActionResult.FAILED;

                // The list is rebuilt from scratch, with an empty first entry ahead of the sorted
                // descriptions, e.g. "", "Annual", "Gala".
                display_values.Clear();
                display_values.Add("");
                display_values.AddRange(GetEntries(context, session, kfi_field_settings));

                return ActionResult.SUCCESS;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.FAILED;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.GetOrCreateSession(context, connection_settings, out Library.RESession session))
                    return ActionResult.FAILED;

                var entries = GetEntries(context, session, kfi_field_settings);
                var rc = context.GetService<IFormTools>().ShowChooseFromListForm("Select Table Entry", "Table Entries", entries, null, out string selected, "", context.OwnerWindowHandle);

                // The chosen description replaces display_values only when the dialog returns
                // SUCCESS; any other result leaves the list untouched and is passed back
                // unchanged.
                if (rc == ActionResult.SUCCESS)
                {
                    display_values.Clear();
                    display_values.Add(selected);
                }

                return rc;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.FAILED;
            }
        }

        /// <summary>
        /// The entries' descriptions, sorted; the table number must be an integer.
        /// </summary>
        private static List<string> GetEntries(IContext context, Library.RESession session, ISettings kfi_field_settings)
        {
            // Placeholders are replaced before parsing, e.g. a value resolving to "12" reads table
            // 12; text that is not an integer throws FormatException into the caller's catch.
            var table_number = int.Parse(context.ReplacePlaceholders(kfi_field_settings[CODE_TABLE_NUMBER].Value));

            context.Logger.LogInformation($"Loading code table entries: Table={table_number}");
            var entries = new CTableEntries();
            // Init binds the entries object to the session's context and table number before Count
            // or Item is used.
            entries.Init(session.SessionContext, table_number);
            try
            {
                // Items are indexed from 1 to Count. ToList runs the lazy query inside the try, so
                // every description is read before CloseDown in the finally. OrderBy uses the
                // default, culture-sensitive string comparer.
                return Enumerable.Range(1, entries.Count()).Select(i => entries.Item(i).Description).OrderBy(d => d).ToList();
            }
            finally
            {
                entries.CloseDown();
            }
        }
    }
}
