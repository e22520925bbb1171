/*
 * Turns the document types available on a connection into values for a KFI field. Both
 * ShowBrowseDialog and GetFieldValues funnel into BrowseDocumentTypes, which opens a client,
 * fetches the types and then, depending on the "Display As List" checkbox, either returns every
 * type or shows a chooser and returns the single pick. The same checkbox makes GetKfiFieldType
 * report FIXED_LIST instead of FREE_TEXT. Each returned display value is a serialised
 * DocumentTypeSelection holding name and id, and the hidden value list is cleared but not filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using PriraTor.Connectors.MelriDex.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.MelriDex.Client.Actions
{
    internal class KfiBrowseDocumentTypes : IKfiBrowse
    {
        /// <summary>
        /// Setting key read by GetKfiFieldType and BrowseDocumentTypes, so it has to match the id
        /// registered in SettingDefinitions.
        /// </summary>
        private const string DISPLAY_AS_LIST = "DisplayAsList";
        private readonly ConnectorBase _connector;


        public KfiBrowseDocumentTypes(ConnectorBase connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }


        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            // Add kfi field setting definitions using the Add*Setting methods.
            setting_definitions.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Returns lookup items or document types as a drop down list.", "true", "false", false, "", "");
            return true;
        }



        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // The document type id travels inside the serialised display value, so no separate
            // hidden data is reported.
            returns_hidden_data = false;
            return ActionResult.SUCCESS;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked
                ? KfiFieldTypes.FIXED_LIST
                : KfiFieldTypes.FREE_TEXT;
            return ActionResult.SUCCESS;
        }


        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            return BrowseDocumentTypes(context, connection_settings, kfi_field_settings, display_values, hidden_values);
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            return BrowseDocumentTypes(context, connection_settings, kfi_field_settings, display_values, hidden_values);
        }

        private ActionResult BrowseDocumentTypes(IContext context, ISettings connection_settings, ISettings kfi_field_settings, IList<string> values_out, IList<string> hidden_values_out)
        {
            try
            {
                // A failed connection result is passed back unchanged, and the client is only used
                // once it has succeeded.
                var (connect_old, client) = _connector.GetOrCreateClient(context, connection_settings);

                if (connect_old != ActionResult.SUCCESS)
                {
                    return connect_old;
                }

                // The client is disposed when this block ends, on every return path inside it.
                using (client)
                {
                    // Blocks synchronously on the async call because the action interface returns
                    // results directly.
                    var result_document_types = client.GetDocumentTypesAsync().GetAwaiter().GetResult();

                    if (!result_document_types.Success)
                    {
                        context.Logger.LogWarning($"Get document types failed. {result_document_types}");
                        context.LogUserErrorMessage($"Get document types failed. {result_document_types}");
                        // Any failed lookup is reported as FAILED_RELOGIN_REQUIRED, the same code
                        // the catch block uses.
                        return ActionResult.FAILED_RELOGIN_REQUIRED;
                    }

                    var document_types = result_document_types.Value;

                    if (kfi_field_settings[DISPLAY_AS_LIST].Checked)
                    {
                        // Returning list of all document types
                        context.Logger.LogInformation("Returning document types list");
                        // Both lists are cleared first so that only the freshly fetched types
                        // remain, even if the caller passed in old entries.
                        values_out.Clear();
                        hidden_values_out.Clear();
                        foreach (var document_type in document_types)
                        {
                            var ds = new DocumentTypeSelection
                            {
                                TypeName = document_type.TypeName,
                                TypeId = document_type.TypeId,
                            };

                            // Each entry keeps both name and id, so a later Deserialise can
                            // recover the type name.
                            values_out.Add(ds.Serialise());
                        }
                        return ActionResult.SUCCESS;
                    }

                    // Otherwise do browse dialog

                    context.Logger.LogInformation("Browsing document types list");
                    var items = document_types?.Select(i => i.TypeName).ToList();

                    // The first current value, if any, is deserialised below to get the name that
                    // the chooser should preselect.
                    string selected_name = values_out?.FirstOrDefault();
                    if (!string.IsNullOrEmpty(selected_name))
                    {
                        selected_name = DocumentTypeSelection.Deserialise(selected_name).TypeName;
                    }

                    // The out argument overwrites selected_name with the user's choice; the list
                    // shows names only, so the id is looked up again afterwards.
                    var result = context.GetService<IFormTools>().ShowChooseFromListForm("Document Types", "Choose an item", items, selected_name, out selected_name, null, context.OwnerWindowHandle);

                    if (result == ActionResult.SUCCESS)
                    {
                        // Matches the chosen name case-insensitively; if no type matches, First
                        // throws and the catch block returns FAILED_RELOGIN_REQUIRED.
                        var item = document_types.First(i => i.TypeName.Equals(selected_name, StringComparison.InvariantCultureIgnoreCase));
                        var ds = new DocumentTypeSelection
                        {
                            TypeName = item.TypeName,
                            TypeId = item.TypeId,
                        };

                        // The choice replaces any earlier values with exactly one serialised
                        // entry.
                        values_out.Clear();
                        values_out.Add(ds.Serialise());
                        hidden_values_out.Clear();
                    }

                    // Non-success dialog results, such as a cancel, are returned as they are and
                    // leave the lists untouched.
                    return result;                    
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from deserialising a malformed current value, is
                // logged, shown to the user and turned into FAILED_RELOGIN_REQUIRED.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"Browse document types failed. Error = {ex.Message}");
                return ActionResult.FAILED_RELOGIN_REQUIRED;
            }
        }
    }
}
