/*
 * Browse field that reads one default value from a quick-add profile. Placeholders in the profile
 * setting are replaced first. A result that is not a number is resolved to an id by name through
 * the profile list. The profile's defaults are then fetched and the configured property's value is
 * shown. No hidden data is produced, and errors are logged for the user and returned as
 * GeneralError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Returns the value a quick-add profile (by id or name, placeholders replaced) gives one document property.
    /// </summary>
    internal class QueryQuickAddProfile : IKfiBrowse
    {
        private const string QUICK_ADD_PROFILE = "QuickAddProfile";
        private const string PROPERTY = "Property";

        private readonly IClientConnector _connector;

        public QueryQuickAddProfile(IClientConnector connector)
        {
            _connector = connector;
        }

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddTextSetting(QUICK_ADD_PROFILE, "Quick Add Profile", "The id or name of the quick add profile, placeholders allowed");
            kfi_field_settings.AddTextSetting(PROPERTY, "Property", "The document property whose profile value is returned");
            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Only display values are written; hidden_values is left untouched.
            returns_hidden_data = false;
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

                // Placeholders are replaced first, so the setting may give either an id or a name
                // when the browse runs.
                var profile = context.ReplacePlaceholders(kfi_field_settings[QUICK_ADD_PROFILE].Value);
                // A value that parses as a long is used as the id without checking that such a
                // profile exists.
                if (!long.TryParse(profile, out _))
                {
                    var profiles = client.GetQuickAddProfiles();
                    if (!profiles.Success)
                    {
                        context.LogUserErrorMessage(profiles.ErrorMessage);
                        return ActionResult.GeneralError;
                    }
                    // The name is compared ignoring case in the current culture; if no profile
                    // matches, the original text is passed on unchanged and the defaults call
                    // decides.
                    profile = profiles.Value.FirstOrDefault(p => string.Equals(p.Name, profile, StringComparison.CurrentCultureIgnoreCase))?.Id.ToString() ?? profile;
                }

                context.Logger.LogInformation($"Querying quick add profile {profile}");
                var defaults = client.GetQuickAddProfileDefaults(profile);
                if (!defaults.Success)
                {
                    context.LogUserErrorMessage(defaults.ErrorMessage);
                    return ActionResult.GeneralError;
                }

                display_values.Clear();
                // A property absent from the defaults shows as an empty string; a value that is
                // present is converted with Convert.ToString.
                display_values.Add(defaults.Value.TryGetValue(kfi_field_settings[PROPERTY].Value, out var value) ? Convert.ToString(value) : "");
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.GeneralError;
            }
        }
    }
}
