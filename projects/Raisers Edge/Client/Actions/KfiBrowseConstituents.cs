/*
 * Lets the user pick one constituent and turns the pick into a display value and an optional
 * output value. SettingDefinitions declares a search name and two format strings. ShowBrowseDialog
 * gets a session from the shared Connector and opens a RecordFinder search seeded with the search
 * name. On a pick it renders each format through ReplaceConstituentPlaceholders, which maps each
 * {Name} token to a constituent field via GetConstituentPropertyValue. FieldReturnsHiddenData
 * reports hidden data only when the output format is set.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

using PriraTor.Connectors.RaisersEdge.Common;
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    class KfiBrowseConstituents : IKfiBrowse
    {
        private const string SEARCH_FOR_NAME = "SearchForName";
        private const string ACTIVE_ONLY = "Active Only";
        private const string DISPLAY_VALUE_FORMAT = "DisplayValueFormat";
        private const string HIDDEN_VALUE_FORMAT = "HiddenValueFormat";

        /// <summary>
        /// Shared connector, used here only to get or create the session that each dialog needs.
        /// </summary>
        private readonly Connector _connector;

        public KfiBrowseConstituents(Connector connector)
        {
            if (connector == null)
                throw new ArgumentNullException(nameof(connector));

            _connector = connector;
        }

        /// <summary>
        /// Tokens in the format strings sit in braces. The display format defaults to "{Id} | {Full
        /// Name}" and the output format to empty, so by default the output value is an empty
        /// string.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddTextSetting(SEARCH_FOR_NAME, "Search For Name",
                 "Enter the name to automatically search for when the constituent search form is shown, or leave blank to ignore", 
                  ConnectorTextBoxValidations.None, "", "","");

            kfi_field_settings.AddBrowseSetting(DISPLAY_VALUE_FORMAT, "Display Value Format", "Specify the format to use for the display value returned from the selected item (ie. \"{Id} | {Full Name}\")", 
                ConnectorBrowseButtons.None, ConnectorEditModes.ReadOnly, "{Id} | {Full Name}", null, "");

            kfi_field_settings.AddBrowseSetting(HIDDEN_VALUE_FORMAT, "Output Value Format", "Specify the format to use for the output value returned from the selected item (ie. \"{Record Id}\")", 
                ConnectorBrowseButtons.None, ConnectorEditModes.ReadOnly, "", null, "");

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // True only for a non-empty output format, so with the default empty format this is
            // false.
            returns_hidden_data = !string.IsNullOrEmpty(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value);

            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // Always a browse button, whatever the settings hold.
            field_type = KfiFieldTypes.BrowseButton;

            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotSupportedException();
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // Declared outside the try so the finally block can dispose the constituent the search
            // returned, even when formatting throws.
            Constituent constituent = null;

            try
            {
                RESession session;

                // A session failure returns Failed without touching either value list.
                if (!_connector.GetOrCreateSession(context, connection_settings, out session))
                    return ActionResult.Failed;

                // Context placeholders in the search name are resolved before the search opens.
                var search_for_name = context.ReplacePlaceholders(kfi_field_settings[SEARCH_FOR_NAME].Value);

                using (var finder = new RecordFinder(context.Logger, session))
                {
                    // Only a pick fills the lists. If the search returns false, the method falls
                    // through to Cancelled and leaves the lists as they were.
                    if (finder.SearchForConstituent(true, search_for_name, out constituent))
                    {
                        context.Logger.LogInformation("User selected constituent: " + constituent.ConstituentId);

                        // Each list is cleared and gets exactly one entry, rendered from its own
                        // format.
                        display_values.Clear();
                        display_values.Add(ReplaceConstituentPlaceholders(kfi_field_settings[DISPLAY_VALUE_FORMAT].Value, constituent));

                        hidden_values.Clear();
                        hidden_values.Add(ReplaceConstituentPlaceholders(kfi_field_settings[HIDDEN_VALUE_FORMAT].Value, constituent));

                        return ActionResult.Success;
                    }
                }

                return ActionResult.Cancelled;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failed;
            }
            finally
            {
                // Runs after both values are built, so the constituent's fields are read before it
                // is disposed.
                constituent?.Dispose();
            }
        }

        /// <summary>
        /// Replaces each {token} with the matching constituent field and keeps text outside braces
        /// as it is. For "{Id} | {Full Name}" the regex captures "Id" and "Full Name", so the
        /// result is the constituent id, the literal " | ", then the full name. A null or empty
        /// format gives an empty string without reading the constituent. "{}" has nothing between
        /// its braces and stays as literal text.
        /// </summary>
        private static string ReplaceConstituentPlaceholders(string placeholder_text, Constituent constituent)
        {
            if (string.IsNullOrEmpty(placeholder_text))
                return string.Empty;

            var match_evaluator = new MatchEvaluator(match => GetConstituentPropertyValue(constituent, match.Groups[1].Value));

            // Group 1 is the text between the braces. Token case is handled by the upper-casing in
            // GetConstituentPropertyValue.
            return Regex.Replace(placeholder_text, @"\{([^\}]+)\}", match_evaluator, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Names are matched after ToUpperInvariant, so "full name" and "Full Name" both hit FULL
        /// NAME. "Record Id" and "RecordId" both give the numeric Id, while "Id" gives
        /// ConstituentId. Text fields are read from DataObject with "as string", so a value that is
        /// not a string gives null. Any other name throws.
        /// </summary>
        private static string GetConstituentPropertyValue(Constituent constituent, string property_name)
        {
            switch (property_name?.ToUpperInvariant())
            {
                case "ID": return constituent.ConstituentId;
                case "RECORD ID":
                case "RECORDID": return constituent.Id.ToString();
                case "LAST NAME": return constituent.DataObject[RecordFinder.c_lLastName] as string;
                case "FIRST NAME": return constituent.DataObject[RecordFinder.c_lFirstName] as string;
                case "MIDDLE NAME": return constituent.DataObject[RecordFinder.c_lMiddleName] as string;
                case "FULL NAME": return constituent.DataObject[RecordFinder.c_lFullName] as string;
                // A record that holds no date gives blank text for an empty birth date.
                case "BIRTH DATE": return (constituent.DataObject[RecordFinder.c_lDateOfBirth] as DateTime?)?.ToShortDateString() ?? string.Empty;
                case "BIRTHPLACE": return constituent.DataObject[RecordFinder.c_lBirthPlace] as string;
                // The stored flag is converted to Int16 and passed to VariantBool.ToBool, then
                // shown as Yes or No. NO VALID ADDRESSES uses the same conversion.
                case "DECEASED": return VariantBool.ToBool(Convert.ToInt16(constituent.DataObject[RecordFinder.c_lDeceasedFlag])) ? "Yes" : "No";
                // As with the birth date, a missing date gives empty text.
                case "DECEASED DATE": return (constituent.DataObject[RecordFinder.c_lDateOfDeath] as DateTime?)?.ToShortDateString() ?? string.Empty;
                case "ETHNICITY": return constituent.DataObject[RecordFinder.c_lEthnicity] as string;
                case "GENDER": return constituent.DataObject[RecordFinder.c_lSex] as string;
                case "INCOME": return constituent.DataObject[RecordFinder.c_lTotalIncomeMask] as string;
                case "INCOME RANGE": return constituent.DataObject[RecordFinder.c_lTotalIncomeRange] as string;
                case "MARITAL STATUS": return constituent.DataObject[RecordFinder.c_lMaritalStatus] as string;
                case "RELIGION": return constituent.DataObject[RecordFinder.c_lReligion] as string;
                case "MAIDEN NAME": return constituent.DataObject[RecordFinder.c_lNameLast2] as string;
                case "NICKNAME": return constituent.DataObject[RecordFinder.c_lNickname] as string;
                case "TITLE 1": return constituent.DataObject[RecordFinder.c_lTitle1] as string;
                case "TITLE 2": return constituent.DataObject[RecordFinder.c_lTitle2] as string;
                case "SUFFIX 1": return constituent.DataObject[RecordFinder.c_lSuffix1] as string;
                case "SUFFIX 2": return constituent.DataObject[RecordFinder.c_lSuffix2] as string;
                case "TARGET": return constituent.DataObject[RecordFinder.c_lTarget] as string;
                case "RECEIPT TYPE": return constituent.DataObject[RecordFinder.c_lReceiptStatus] as string;
                case "NO VALID ADDRESSES": return VariantBool.ToBool(Convert.ToInt16(constituent.DataObject[RecordFinder.c_lNoValidAddress])) ? "Yes" : "No";

                default:
                    throw new Exception("Constituent return field '" + property_name + "' is not supported");
            }
        }
    }
}
