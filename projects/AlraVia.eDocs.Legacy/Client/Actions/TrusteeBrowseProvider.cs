/*
 * Supplies a browse for a KFI field that lets the user pick document trustees. SettingDefinitions
 * registers a "ProfileFormName" setting, which defaults to DEF_PROF, and hooks the setting-browse
 * event so its browse opens the profile form lookup. ShowBrowseDialog reads that setting back and
 * opens the trustees lookup for the chosen form. The lookup is seeded with the field's first
 * display value, and the user's choice replaces that value. An eDocs client is obtained from the
 * connector on every call.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.AlraVia.eDocs;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    internal class TrusteeBrowseProvider : IKfiBrowse
    {
        /// <summary>
        /// The same key names the registered setting, filters the browse event, and indexes the KFI
        /// field settings in ShowBrowseDialog, so all three must stay in step.
        /// </summary>
        private const string PROFILE_FORM_NAME = "ProfileFormName";
        private readonly IClientConnector _connector;

        public TrusteeBrowseProvider (IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException (nameof (connector));
        }

        public bool SettingDefinitions (IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting (
                PROFILE_FORM_NAME,
                "Profile Form Name",
                "The profile form that the trustees lookup will based on (i.e. DEF_PROF).",
                ConnectorBrowseButtons.None,
                ConnectorEditModes.Editable,
                "DEF_PROF");
            // The handler receives browse events for settings in this collection and acts only
            // when the setting id matches PROFILE_FORM_NAME.
            setting_definitions.SettingBrowsing += OnBrowseSetting;
            return true;
        }

        private void OnBrowseSetting (object sender, SettingBrowsingEventArgs e)
        {
            try {
                // The client is created first and the id is checked second; when either fails,
                // e.NewValue is left untouched.
                if (_connector.GetOrCreateClient (e.Context, e.ConnectionSettings, out var client)
                    && e.CurrentSetting.Id == PROFILE_FORM_NAME) {
                    var profile_form_name = e.NewValue;
                    // The current value seeds the lookup; it is copied back only on Success, so
                    // Cancelled or Error leaves the setting as it was.
                    if (client.ShowProfileFormLookup (e.Context, e.Context.OwnerWindowHandle, ref profile_form_name) == EdocsResult.Success) {
                        e.NewValue = profile_form_name;
                    }
                }
            }
            catch (Exception ex) {
                // Exceptions are logged as warnings and swallowed, so a failed browse never
                // propagates out of the event.
                e.Context.Logger.LogWarning (ex, ex.ToString ());
            }
        }

        public ActionResult GetKfiFieldType (IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.SelectTextBrowse;
            return ActionResult.Success;
        }

        public ActionResult FieldReturnsHiddenData (IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues (IContext context, ISettings connection_settings, ISettings kfi_field_settings, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
        {
            throw new NotSupportedException ();
        }

        public ActionResult ShowBrowseDialog (IContext context, ISettings connection_settings, ISettings kfi_field_settings, System.Collections.Generic.List<string> display_values, System.Collections.Generic.List<string> hidden_values)
        {
            try {
                if (!_connector.GetOrCreateClient (context, connection_settings, out var client)) {
                    return ActionResult.Error;
                }

                var profile_form_name = kfi_field_settings[PROFILE_FORM_NAME].Value;
                // FirstOrDefault yields null when the list is empty, and that null is what the
                // lookup receives as its starting value.
                var value = display_values.FirstOrDefault ();
                switch (client.ShowTrusteesLookup (profile_form_name, ref value)) {
                    case EdocsResult.Success:
                        // On success the list is left with exactly the one chosen value;
                        // hidden_values is never touched.
                        display_values.Clear ();
                        display_values.Add (value);
                        return ActionResult.Success;
                    case EdocsResult.Cancelled:
                        return ActionResult.Cancelled;
                    default:
                        return ActionResult.Error;
                }
            }
            catch (Exception ex) {
                context.Logger.LogWarning (ex, ex.ToString ());
                // Failures are reported both to the log and to the user, and the caller sees
                // Error.
                context.LogUserErrorMessage ("Browse Trustees Error = " + ex.Message);
                return ActionResult.Error;
            }
        }
    }
}
