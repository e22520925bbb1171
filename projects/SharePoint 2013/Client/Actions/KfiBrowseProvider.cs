/*
 * Lets a key field take its values from a SharePoint column. Each public method goes through
 * WithColumn, which unpacks the column setting, connects, finds the column by id and then runs a
 * callback on the open connection. The column's type decides the behaviour. Lookup and choice
 * columns are list fields whose values FieldValues supplies; only choice columns return no hidden
 * data. Person, group and term columns are browse fields that open pickers. Other column types
 * report NotSupported when values are asked for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.SharePoint2013.Forms;
using PriraTor.Connectors.SharePoint2013.Library;

namespace PriraTor.Connectors.SharePoint2013.Client.Actions
{
    /// <summary>
    /// A key field filled from a library column (Column Lookup, packed by ColumnLookupSettingsParser): lookup and
    /// choice columns give a list of their values ("Id;#Name" hidden for lookups), person and term columns a picker.
    /// </summary>
    [ActionDescriptor("KfiBrowse", "Browse Column Values", Description = "Choose a value of a SharePoint column.")]
    internal class KfiBrowseProvider : IKfiBrowse
    {
        /// <summary>
        /// Setting keys; FORM_POSITION holds the dialog position that every picker and the list
        /// form receive.
        /// </summary>
        private const string COLUMN_LOOKUP = "ColumnLookup";
        private const string FORM_POSITION = "FormPosition";

        private readonly Connector _connector;

        public KfiBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // The column is packed as one text value; ColumnLookupSettingsParser unpacks it in
            // WithColumn.
            kfi_field_settings.AddTextSetting(COLUMN_LOOKUP, "Column", "The column whose values the field offers (folder URL:::root URL:::column name:::column id)");
            kfi_field_settings.AddTextSetting(FORM_POSITION, "Form Position").Visible = false;
            return true;
        }

        /// <summary>
        /// The no-op callback only fetches the column's type. Hidden data is reported for every
        /// found column except choice columns, and not when the column cannot be found.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            var result = WithColumn(context, connection_settings, kfi_field_settings, (connection, lookup, column) => ActionResult.Success, out var column_type);
            returns_hidden_data = column_type != null && column_type != SPColumn.SP_CHOICE_TYPE && column_type != SPColumn.SP_MULTICHOICE_TYPE;
            return result;
        }

        /// <summary>
        /// Lookup and choice columns become list fields; every other type, and a column that cannot
        /// be found, becomes a browse field.
        /// </summary>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            var result = WithColumn(context, connection_settings, kfi_field_settings, (connection, lookup, column) => ActionResult.Success, out var column_type);
            field_type = IsList(column_type) ? KfiFieldTypes.List : KfiFieldTypes.Browse;
            return result;
        }

        /// <summary>
        /// The values are appended to the caller's lists, which are not cleared first.
        /// </summary>
        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
            => WithColumn(context, connection_settings, kfi_field_settings, (connection, lookup, column) => FieldValues(context, connection, lookup, column, display_values, hidden_values), out _);

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            return WithColumn(context, connection_settings, kfi_field_settings, (connection, lookup, column) =>
            {
                var position = kfi_field_settings[FORM_POSITION];
                // The first current values seed the pickers; the taxonomy picker reads them
                // through ref, and the people picker overwrites them.
                string display_value = display_values.FirstOrDefault(), hidden_value = hidden_values.FirstOrDefault();
                ActionResult result;
                switch (column.SharePointType)
                {
                    case SPColumn.SP_USER_TYPE:
                    case SPColumn.SP_MULTIUSER_TYPE:
                        result = BrowseCode.BrowsePeopleAndGroups(context, connection, position, connection.SiteUrl, true, true, null, out display_value, out hidden_value);
                        break;
                    case SPColumn.SP_TAXONOMY_TYPE:
                    case SPColumn.SP_TAXONOMYMULTI_TYPE:
                        result = BrowseCode.BrowseTaxonomyColumn(context, connection, position, column, lookup.FolderURL, ref display_value, ref hidden_value);
                        break;
                    default:
                        // Values load into fresh lists, so a failure or a cancel leaves the
                        // caller's lists untouched; unsupported types return NotSupported from
                        // FieldValues.
                        var (names, ids) = (new List<string>(), new List<string>());
                        result = FieldValues(context, connection, lookup, column, names, ids);
                        if (result != ActionResult.Success)
                            break;
                        using (var form = new ChooseFromList_Form { FieldName = column.DisplayName, Items = names, MultiSelect = column.IsMultiValueType, PositionSetting = position })
                        {
                            // Closing the form, or choosing nothing, returns Cancel straight from
                            // the callback and skips the list update below.
                            if (form.ShowDialog(context, context.OwnerWindowHandle) != System.Windows.Forms.DialogResult.OK || !form.SelectedIndices.Any())
                                return ActionResult.Cancel;
                            // Example: choosing indices 0 and 2 of names A, B, C, whose ids are
                            // 1;#A, 2;#B, 3;#C, gives "A;C" and hidden "1;#A;#3;#C".
                            display_value = string.Join(";", form.SelectedIndices.Select(i => names[i]));
                            hidden_value = string.Join(";#", form.SelectedIndices.Select(i => ids[i]));
                        }
                        break;
                }
                // On success both lists are replaced by one joined value each.
                if (result == ActionResult.Success)
                {
                    display_values.Clear();
                    display_values.Add(display_value);
                    hidden_values.Clear();
                    hidden_values.Add(hidden_value);
                }
                return result;
            }, out _);
        }

        private static bool IsList(string column_type) => column_type == SPColumn.SP_LOOKUP_TYPE || column_type == SPColumn.SP_MULTILOOKUP_TYPE
            || column_type == SPColumn.SP_CHOICE_TYPE || column_type == SPColumn.SP_MULTICHOICE_TYPE;

        private static ActionResult FieldValues(IContext context, SharePointClient connection, ColumnLookupSettings lookup, SPColumn column, List<string> display_values, List<string> hidden_values)
        {
            switch (column.SharePointType)
            {
                case SPColumn.SP_LOOKUP_TYPE:
                case SPColumn.SP_MULTILOOKUP_TYPE:
                    // Values come from the list the column looks up, read under the lookup's
                    // folder URL; a malformed LookupListID makes new Guid throw, and WithColumn's
                    // catch turns that into Failure.
                    if (!connection.GetFieldValuesFromList(lookup.FolderURL, new Guid(column.LookupListID), column.LookupFieldName, out var items))
                    {
                        context.LogUserErrorMessage("Unable to read the values of column " + column.DisplayName);
                        return ActionResult.Failure;
                    }
                    display_values.AddRange(items.Select(i => i.Name));
                    // Example: item Id 5 named Sales gives display "Sales" and hidden "5;#Sales".
                    hidden_values.AddRange(items.Select(i => $"{i.Id};#{i.Name}"));
                    return ActionResult.Success;
                case SPColumn.SP_CHOICE_TYPE:
                case SPColumn.SP_MULTICHOICE_TYPE:
                    // Choices come from the column definition without a server read; display and
                    // hidden values are the same.
                    display_values.AddRange(column.Choices);
                    hidden_values.AddRange(column.Choices);
                    return ActionResult.Success;
                default:
                    return ActionResult.NotSupported;
            }
        }

        /// <summary>
        /// Runs the call on the connection and the column the settings name; column_type is null when that fails.
        /// </summary>
        private ActionResult WithColumn(IContext context, ISettings connection_settings, ISettings kfi_field_settings,
            Func<SharePointClient, ColumnLookupSettings, SPColumn, ActionResult> call, out string column_type)
        {
            // Set to null first, so it stays null on every path that fails before the column is
            // found.
            column_type = null;
            try
            {
                // Placeholders are replaced before unpacking; an unpack result of null counts as
                // no column.
                var lookup = ColumnLookupSettingsParser.Unpack(context.ReplacePlaceholders(kfi_field_settings[COLUMN_LOOKUP].Value));
                if (lookup == null)
                {
                    context.LogUserErrorMessage("A column is required");
                    return ActionResult.Failure;
                }
                if (!_connector.CreateConnection(context, connection_settings, out var connection))
                    return ActionResult.Failure;
                using (connection)
                {
                    // The column is looked up by its id; the column name only appears in the error
                    // message.
                    var column = connection.GetColumnById(lookup.FolderURL, lookup.ColumnID);
                    if (column == null)
                    {
                        context.LogUserErrorMessage($"Column '{lookup.ColumnName}' was not found in {lookup.FolderURL}");
                        return ActionResult.Failure;
                    }
                    column_type = column.SharePointType;
                    // The callback runs inside the using block, so it sees an open connection,
                    // which is disposed after the callback returns.
                    return call(connection, lookup, column);
                }
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("KfiBrowse Ex: " + ex.Message);
                return ActionResult.Failure;
            }
        }
    }
}
