/*
 * Browse field that runs a lookup query against the server and fills the field from one found
 * index. The query and an optional return field are per-field settings. With several hits the user
 * picks one by its index string. The chosen object's field value, or its description, is
 * displayed, and its index string is kept as hidden data. Failures are reported to the user and
 * returned as results, with exceptions caught at the top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Looks up an index (or document) with a lookup query and returns one of its field values (its description
    /// when no field is named); the user picks when several are found. The hidden value is the index string.
    /// </summary>
    internal class ObjectLookupProvider : IKfiBrowse
    {
        private const string LOOKUP_QUERY = "LookupQuery";
        private const string RETURN_FIELD = "ReturnField";

        private readonly IClientConnector _connector;

        public ObjectLookupProvider(IClientConnector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // The query is free text; placeholders such as <<Value>> are filled from the context
            // when the browse runs.
            kfi_field_settings.AddTextSetting(LOOKUP_QUERY, "Lookup Query", "Lookup query to find the object, for example view/field/eq/<<Value>>");
            kfi_field_settings.AddTextSetting(RETURN_FIELD, "Return Field", "The field whose value is returned, or leave blank to return the object's description");
            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = true;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Text;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.GeneralError;

                var lookup_query = kfi_field_settings[LOOKUP_QUERY].Value;
                // A blank query stops before any server call is made.
                if (string.IsNullOrEmpty(lookup_query))
                {
                    context.LogUserErrorMessage("Lookup query must not be blank");
                    return ActionResult.GeneralError;
                }

                context.Logger.LogInformation("Executing object lookup");
                // LookupQueryUtil replaces and escapes the placeholders before the query is sent.
                var result = client.SearchView(LookupQueryUtil.EscapeAndReplacePlaceholders(context, lookup_query));
                if (!result.Success)
                {
                    context.LogUserErrorMessage($"Object lookup failed - {result.ErrorMessage}");
                    return ActionResult.GeneralError;
                }
                // An empty result is NoResults, not an error, so callers can tell "nothing found"
                // apart from a failure.
                if (result.Value.Count == 0)
                {
                    context.LogUserErrorMessage("No object was found");
                    return ActionResult.NoResults;
                }

                // A single hit is used directly, with no dialog.
                var found = result.Value[0];
                if (result.Value.Count > 1)
                {
                    var names = result.Value.Select(Utilities.ToDocumentIndexString).ToList();
                    if (context.GetService<IFormTools>().ShowChooseFromListForm("Choose Object", "", names, "", out string selected, owner_handle: context.OwnerWindowHandle) != ActionResult.Success)
                        return ActionResult.Cancelled;
                    // Maps the chosen string back by position; if two objects have the same index
                    // string, the first is taken.
                    found = result.Value[names.IndexOf(selected)];
                }

                display_values.Clear();
                // Throws when the named field is missing; the catch below turns that into
                // GeneralError with the message.
                display_values.Add(FieldValue(found, kfi_field_settings[RETURN_FIELD].Value));
                hidden_values.Clear();
                hidden_values.Add(Utilities.ToDocumentIndexString(found));
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.GeneralError;
            }
        }

        /// <summary>
        /// The value of the field named by short name or caption (case ignored); the description for a blank name.
        /// </summary>
        private static string FieldValue(IndexInfo index, string field_name)
        {
            // A blank Return Field returns the index's Description instead of a field value.
            if (string.IsNullOrEmpty(field_name))
                return index.Description;

            // Both the short name and the caption are tried, ignoring case, and the first field
            // that matches either one wins.
            var field = index.Fields.FirstOrDefault(f => string.Equals(f.ShortName, field_name, StringComparison.OrdinalIgnoreCase) || string.Equals(f.Caption, field_name, StringComparison.OrdinalIgnoreCase))
                ?? throw new Exception($"The object has no field '{field_name}'");
            return field.Value;
        }
    }
}
