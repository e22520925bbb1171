/*
 * Provides a browse action that lets a KFI field pick a trustee through the eDocs client.
 * SettingDefinitions registers one profile form name setting (default DEF_PROF) and hooks
 * OnBrowseSetting, so that setting's browse button opens the client's profile form lookup.
 * ShowBrowseDialog later reads that setting, obtains a client from the injected IClientConnector
 * and shows the trustee lookup for that form. The field is reported as string-only with no hidden
 * data.
 */
using PriraTor.Connectors.AlraVia.eDocs;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    [ActionDescriptor("BrowseTrustees", "Browse for Trustee",
        Description = "Browse for a trustee.")]
    internal class TrusteeBrowseProvider : IKfiBrowse
    {
        #region Constants
        /// <summary>
        /// Id of the setting that holds the profile form name; the same key registers the setting,
        /// is recognised in OnBrowseSetting and is read in ShowBrowseDialog.
        /// </summary>
        private const string PROFILE_FORM_NAME = "ProfileFormName";
        #endregion

        #region Fields
        private readonly IClientConnector _connector;
        #endregion

        #region Constructors
        public TrusteeBrowseProvider(IClientConnector connector)
        {
            // A null connector is rejected here so every later call can use _connector without
            // checking.
            _connector = connector
                ?? throw new ArgumentNullException(nameof(connector));
        } 
        #endregion

        #region Implementation of IActionProvider
        /// <inheritdoc />
        public bool SettingDefinitions(IContext context,
            ISettings setting_definitions)
        {
            setting_definitions.AddBrowseSetting(PROFILE_FORM_NAME,
                "Profile Form Name",
                "The profile form that the trustees lookup will based on (i.e. DEF_PROF).",
                defaultValue:"DEF_PROF");

            // The profile form browse setting queries the repository at run-time
            // when the user clicks on the browse button.
            setting_definitions.SettingBrowsing += OnBrowseSetting;
            return true;
        }
        #endregion

        #region Implementation of IBrowseSetting
        /// <summary>
        /// Runs for each setting browse event, but acts only on the profile form setting.
        /// e.NewValue changes only when the lookup returns Success, so Cancel, Error or a missing
        /// client leave the setting as it was. Exceptions are logged rather than passed back to the
        /// caller.
        /// </summary>
        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            try
            {
                if(_connector.GetOrCreateClient(e.Context,
                    e.ConnectionSettings,
                    out var edocs_client))
                {
                    // The lookup is seeded with the proposed value and edits it in place through
                    // ref.
                    var new_value = e.NewValue;

                    if(e.CurrentSetting.Id == PROFILE_FORM_NAME)
                    {
                        var result = edocs_client.ShowProfileFormLookup(e.Context,
                            e.Context.OwnerWindow, ref new_value);

                        if(result == EdocsResult.Success)
                        {
                            e.NewValue = new_value;
                        }
                    }
                }
            }
            catch(Exception err)
            {
                e.Context.LogException(LogLevel.Error, err);
            }
        } 
        #endregion

        #region Implementation of IKfiBrowse
        public ActionResult GetKfiFieldType(IContext context,
            ISettings connection_settings,
            ISettings kfi_field_settings,
            out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.StringOnly;
            return ActionResult.Success;
        }

        public ActionResult FieldReturnsHiddenData(IContext context,
            ISettings connection_settings,
            ISettings kfi_field_settings,
            out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context,
            ISettings connection_settings,
            ISettings kfi_field_settings,
            List<string> display_values,
            List<string> hidden_values)
        {
            throw new NotSupportedException();
        }

        public ActionResult ShowBrowseDialog(IContext context,
            ISettings connection_settings,
            ISettings kfi_field_settings,
            List<string> display_values,
            List<string> hidden_values)
        {
            try
            {
                //
                // Create the client.
                //
                if(!_connector.GetOrCreateClient(context, connection_settings,
                    out var edocs_client))
                {
                    return ActionResult.Error;
                }

                var profile_form = kfi_field_settings[PROFILE_FORM_NAME].Value;
                // FirstOrDefault gives null when display_values is empty, so the lookup then
                // starts with no selection.
                var selected_text = display_values.FirstOrDefault();
                
                switch(edocs_client.ShowTrusteesLookup(profile_form, ref selected_text))
                {
                    case EdocsResult.Success:
                        // On success the list is reduced to exactly the one chosen trustee text;
                        // hidden_values is never touched, which matches FieldReturnsHiddenData
                        // reporting false.
                        display_values.Clear();
                        display_values.Add(selected_text);
                        return ActionResult.Success;

                    case EdocsResult.Cancelled:
                        return ActionResult.Cancel;

                    case EdocsResult.Error:
                    default:
                        return ActionResult.Error;
                }
            }
            catch(Exception err)
            {
                // Exceptions are logged and shown to the user, then reported as Error like a
                // failed lookup.
                context.LogException(LogLevel.Error, err);
                context.LogUserErrorMessage($"Browse Trustees Error = {err.Message}");
                return ActionResult.Error;
            }
        }
        #endregion
    }
}
