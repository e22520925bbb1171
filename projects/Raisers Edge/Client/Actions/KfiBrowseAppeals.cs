/*
 * Offers appeal IDs as a field's values, either as a drop-down list or through a search dialog.
 * SettingDefinitions registers two checkboxes, and GetKfiFieldType turns the list checkbox into
 * the field type. GetFieldValues opens a session through the shared connector and loads all
 * appeals, filtered by Active Only, into the display list. ShowBrowseDialog instead lets the user
 * search for and pick one appeal, and it never reads Active Only, as that setting's description
 * says. Neither method fills hidden values.
 */
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    internal class KfiBrowseAppeals : IKfiBrowse
    {
        #region Constants

        /// <summary>
        /// These keys both define and read settings, so they must match between SettingDefinitions
        /// and the lookups below.
        /// </summary>
        private const string ACTIVE_ONLY = "Active Only";
        private const string DISPLAY_AS_LIST = "DisplayAsList";

        #endregion Constants

        #region Fields

        private readonly Connector _connector;

        #endregion Fields

        #region Constructors

        public KfiBrowseAppeals(Connector connector)
        {
            // Rejecting null here lets the actions use _connector without checking it.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion Constructors

        #region Methods

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // Defaults to checked; only GetFieldValues reads it.
            kfi_field_settings.AddCheckBoxSetting(ACTIVE_ONLY, ACTIVE_ONLY, "Only return active items. Only supported when using Display As List.", "true", "false", true, "", "");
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
            // The list checkbox defaults to false, so a new field is a Lookup until the box is
            // checked.
            field_type = kfi_field_settings[DISPLAY_AS_LIST].Checked
                ? KfiFieldTypes.MatchList
                : KfiFieldTypes.Lookup;

            return ActionResult.SUCCESS;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.GetOrCreateSession(context, connection_settings, out RESession session))
                {
                    return ActionResult.FAILED;
                }

                // The list is cleared and given its blank first entry before loading, so if
                // loading throws, the field is left holding only "".
                display_values.Clear();
                display_values.Add("");

                var active_only = kfi_field_settings[ACTIVE_ONLY].Checked;

                // The loaded collection is disposed when the block ends, and only the Id strings
                // are kept.
                using (var appeals = Appeals.LoadAll(context.Logger, session, active_only, true))
                {

                    context.Logger.LogInformation("Displaying items in drop down list");

                    // IDs keep the order LoadAll yields; nothing is sorted here, unlike the
                    // package browser.
                    display_values.AddRange(appeals.Select(item => item.Id));

                    return ActionResult.SUCCESS;
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged and its message shown, and FAILED is returned
                // instead of letting the exception escape.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.FAILED;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            // Declared outside the try so the finally block can dispose whatever appeal the search
            // form returned, whether the user chose one, cancelled or an exception was thrown.
            Appeal selected_appeal = null;

            try
            {
                if (!_connector.GetOrCreateSession(context, connection_settings, out RESession session))
                {
                    return ActionResult.FAILED;
                }

                using (var search_form = new SearchForm(context.Logger, session))
                {
                    // A false result means no appeal was chosen, so control falls through to
                    // CANCELLED and display_values is left untouched.
                    if (search_form.SelectAppeal(out selected_appeal))
                    {
                        context.Logger.LogInformation($"User selected appeal: {selected_appeal.Id}");
                        display_values.Clear();
                        // Only the Id string is kept, so the appeal object can be disposed in
                        // finally once the Id has been copied.
                        display_values.Add(selected_appeal.Id);

                        return ActionResult.SUCCESS;
                    }
                }

                return ActionResult.CANCELLED;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.FAILED;
            }
            finally
            {
                // The null check is needed because the appeal is still null when the session fails
                // before the search.
                selected_appeal?.Dispose();
            }
        }
        #endregion Methods
    }
}
