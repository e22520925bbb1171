/*
 * Offers one parent appeal's package IDs as a field's values, either as a drop-down list or
 * through a choose-from-list dialog. SettingDefinitions registers the parent appeal ID and two
 * checkboxes, and GetKfiFieldType turns the list checkbox into the field type. GetFieldValues and
 * ShowBrowseDialog both open a session through the shared connector and then call
 * GetAppealPackages. That method resolves placeholders in the parent ID, loads that appeal and
 * returns its package IDs sorted by ID. No method fills hidden values, which matches
 * FieldReturnsHiddenData reporting none.
 */
using PriraTor.Connectors.RaisersEdge.Library;
using PriraTor.Connectors.RaisersEdge.Library.Wrappers;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.RaisersEdge.Client.Actions
{
    internal class KfiBrowseAppealPackages : IKfiBrowse
    {
        #region Constants

        /// <summary>
        /// Setting keys that also index kfi_field_settings in the methods below, so definitions and
        /// lookups must stay in step; ACTIVE_ONLY serves as both key and visible label.
        /// </summary>
        private const string PARENT_APPEAL = "ParentAppeal";
        private const string ACTIVE_ONLY = "Active Only";
        private const string DISPLAY_AS_LIST = "DisplayAsList";

        #endregion Constants

        #region Fields

        /// <summary>
        /// Supplies the session for every lookup.
        /// </summary>
        private readonly Connector _connector;

        #endregion Fields

        #region Constructors

        public KfiBrowseAppealPackages(Connector connector)
        {
            // A null connector fails here at construction, so later methods use _connector without
            // checking it.
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion Constructors

        #region Methods

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            // The parent appeal ID is free text with no validation at this point; an empty value
            // is rejected later, in GetAppealPackages.
            kfi_field_settings.AddTextSetting(PARENT_APPEAL, "Parent Appeal", "Get pacakges for this Appeal ID.", ConnectorTextBoxValidations.None, "", "", "");
            // Defaults to checked, so inactive packages are left out unless the user clears it.
            kfi_field_settings.AddCheckBoxSetting(ACTIVE_ONLY, ACTIVE_ONLY, "Only return active items.", "true", "false", true, "", "");
            // Defaults to unchecked, so a new field is a Lookup until the user checks this box.
            kfi_field_settings.AddCheckBoxSetting(DISPLAY_AS_LIST, "Display As List", "Check this option to display items in a drop down list", "true", "false", false, "", "");

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // No hidden values are produced, because every method here writes only to
            // display_values.
            returns_hidden_data = false;

            return ActionResult.SUCCESS;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            // Only this checkbox decides the type: checked gives MatchList and unchecked gives
            // Lookup.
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

                var active_only = kfi_field_settings[ACTIVE_ONLY].Checked;

                // When the parent ID is empty, this fails before display_values is touched, so the
                // field keeps its previous values.
                if (!GetAppealPackages(context, session, kfi_field_settings, active_only, out List<string> package_ids))
                {
                    return ActionResult.FAILED;
                }

                context.Logger.LogInformation("Displaying items in drop down list");
                display_values.Clear();
                // The leading empty entry gives the list a blank choice; with packages P2 and P1
                // the list becomes "", P1, P2.
                display_values.Add("");
                display_values.AddRange(package_ids);

                return ActionResult.SUCCESS;
            }
            catch (Exception ex)
            {
                // Exceptions from the session, the settings or loading are logged in full, shown
                // to the user as their message only, and turned into FAILED so none reach the
                // caller.
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.FAILED;
            }
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                if (!_connector.GetOrCreateSession(context, connection_settings, out RESession session))
                {
                    return ActionResult.FAILED;
                }

                var active_only = kfi_field_settings[ACTIVE_ONLY].Checked;

                if (!GetAppealPackages(context, session, kfi_field_settings, active_only, out List<string> package_ids))
                {
                    return ActionResult.FAILED;
                }

                var rc = context.GetService<IFormTools>().ShowChooseFromListForm("Select Package", "Packages IDs", package_ids, null, out string selected, "", context.OwnerWindowHandle);

                // display_values is replaced only on success; a cancelled or failed dialog leaves
                // it as it was, and the dialog's result is returned unchanged.
                if (rc == ActionResult.SUCCESS)
                {
                    context.Logger.LogInformation("Selected Item: " + selected);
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

        private static bool GetAppealPackages(IContext context, RESession session, ISettings kfi_field_settings, bool active_only, out List<string> package_ids)
        {
            // Stays null whenever false is returned, so callers read it only after a true result.
            package_ids = null;
            // Placeholders are resolved before the empty check, so a value that resolves to
            // nothing is also rejected.
            var parent_id = context.ReplacePlaceholders(kfi_field_settings[PARENT_APPEAL].Value);

            if (string.IsNullOrEmpty(parent_id))
            {
                context.Logger.LogWarning("Parent Appeal is required for browsing packages");
                context.LogUserErrorMessage("Parent Appeal is required for browsing packages");

                return false;
            }

            // The appeal is disposed on leaving the block; the IDs are already copied into the
            // list as strings, so they remain usable.
            using (var appeal = new Appeal(context.Logger, session))
            {
                context.Logger.LogInformation($"Loading parent appeal: {parent_id}");
                // Anything LoadById throws is not caught here and reaches the catch block of the
                // calling action.
                appeal.LoadById(parent_id);

                if (active_only)
                {
                    context.Logger.LogInformation("Loading appeal packages (active only)");

                    // Drops inactive packages, then sorts by Id; for example, active "B" and "A"
                    // plus inactive "C" yield "A", "B".
                    package_ids = appeal.Packages
                        .Where(p => !p.Inactive)
                        .OrderBy(p => p.Id)
                        .Select(p => p.Id)
                        .ToList();
                }
                else
                {
                    context.Logger.LogInformation("Loading appeal packages");

                    // Uses the same ordering but keeps inactive packages.
                    package_ids = appeal.Packages
                        .OrderBy(p => p.Id)
                        .Select(p => p.Id)
                        .ToList();
                }

                // Returns true even when the appeal has no packages; the list then holds only its
                // blank entry, and the dialog gets an empty list.
                return true;
            }
        }

        #endregion Methods
    }
}
