/*
 * Supplies a fund field that is either a drop-down list of fund ids or a browse button that opens
 * a fund search, chosen in GetKfiFieldType by the Display As List setting. GetFieldValues loads
 * funds through a session from the shared Connector, passing the Active Only setting to
 * Funds.LoadAll, and fills only the display list. ShowBrowseDialog opens a SearchForm and returns
 * the picked fund's id. Neither path writes hidden values, so FieldReturnsHiddenData is always
 * false.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    class KfiBrowseFunds : IKfiBrowse
    {
        private const string ACTIVE_ONLY = "Active Only";
        private const string DISPLAY_AS_LIST = "DisplayAsList";

        private readonly Connector _connector;

        public KfiBrowseFunds(Connector connector)
        {

            if (connector == null)
                throw new ArgumentNullException(nameof(connector));

            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // Active Only defaults to checked and Display As List to unchecked, so a new field is
            // a browse button until it is switched to a list.
            kfi_field_settings.AddCheckBoxSetting(ACTIVE_ONLY, ACTIVE_ONLY, "Only return active items. Only supported when using Display As List.", "true", "false", true, "", "");
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Check this option to display items in a drop down list", "true", "false", false, "", "");

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Fixed at false because neither value path writes hidden_values.
            returns_hidden_data = false;

            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked ? KfiFieldTypes.DropDownList : KfiFieldTypes.BrowseButton;

            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                RESession session;

                if (!_connector.GetOrCreateSession(context, connection_settings, out session))
                    return ActionResult.Failed;

                // The list is rebuilt on each call and begins with an empty entry ahead of the
                // fund ids.
                display_values.Clear();
                display_values.Add("");

                var active_only = kfi_field_settings[ACTIVE_ONLY].Checked;

                // The ids are copied out inside the using block, so the loaded collection is
                // disposed once the method returns.
                using (var items = Funds.LoadAll(context.Logger, session, active_only, true))
                {
                    context.Logger.LogInformation("Displaying items in drop down list");
                    display_values.AddRange(items.Select(item => item.Id));

                    return ActionResult.Success;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());

                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failed;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // Declared outside the try so the finally block can dispose the selected fund after
            // its id is copied.
            Fund item = null;

            try
            {
                RESession session;

                if (!_connector.GetOrCreateSession(context, connection_settings, out session))
                    return ActionResult.Failed;

                using (var finder = new SearchForm(context.Logger, session))
                {
                    // The search does not read Active Only. A cancel leaves display_values
                    // untouched and returns Cancelled.
                    if (finder.SelectFund(out item))
                    {
                        context.Logger.LogInformation("User selected fund: " + item.Id);

                        display_values.Clear();
                        // Only the display list is set, holding the single picked fund id.
                        display_values.Add(item.Id);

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
                item?.Dispose();
            }
        }
    }
}
