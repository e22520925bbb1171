/*
 * Opens a file part lookup on the connector's client and returns the chosen part's name as the
 * single browse result. No extra settings are needed, and the part id that the lookup also returns
 * is not passed back to the caller.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    internal class FilePartBrowseProvider : IKfiBrowse
    {
        private readonly IClientConnector _connector;

        public FilePartBrowseProvider(IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #region IActionProvider

        /// <summary>
        /// Declares no settings, because the file part lookup needs only the connection settings.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }

        #endregion

        #region IKfiBrowse

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Text;
            return ActionResult.Success;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new System.NotSupportedException();
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.GetOrCreateClient(context, connection_settings, out var edocs_client))
                    return ActionResult.Error;

                // Both values start empty, so the lookup always opens without a preselection.
                var part_id = "";
                var part_name = "";

                // Success replaces display_values with the part name only, Cancelled is passed
                // through and any other result becomes Error.
                switch (edocs_client.ShowFilePartLookup(ref part_id, ref part_name))
                {
                    case EdocsResult.Success:
                        display_values.Clear();
                        display_values.Add(part_name);
                        return ActionResult.Success;
                    case EdocsResult.Cancelled:
                        return ActionResult.Cancelled;
                    default:
                        return ActionResult.Error;
                }

            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                // The exception text is logged and also shown to the user with this prefix.
                context.LogUserErrorMessage(@"Browse File Parts Error = " + ex.Message);
                return ActionResult.Error;
            }
        }

        #endregion
    }
}
