/*
 * Fills API Setting models from incoming setting values. Every model is reset to its default, then
 * each value is matched by id and written, with password-editor values first going through the
 * chosen Base64 transform. It mirrors the connector-settings version, but an unknown id throws
 * instead of being skipped, and no validation runs. The model objects are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;
using PriraTor.IntegrationServices.Core;

namespace PriraTor.IntegrationServices.Extensions
{
    internal static class SettingModelExtensions
    {
        public static void Populate(this IEnumerable<Setting>? setting_models, IEnumerable<SettingValue>? settings_values, IntegrationPasswordTransform password_transform)
        {
            if (setting_models == null || settings_values == null)
                return;

            // The sequence is enumerated twice, here and in CopyValuesTo, so it must yield the
            // same objects both times; a list does this, a query that builds new objects does not.
            ApplyDefaults(setting_models);
            CopyValuesTo(settings_values, setting_models, password_transform);
        }

        public static void ApplyDefaults(this IEnumerable<Setting>? setting_models)
        {
            if (setting_models == null)
                return;

            foreach (var setting_model in setting_models)
                setting_model.Value = setting_model.DefaultValue;
        }

        private static void CopyValuesTo(IEnumerable<SettingValue>? settings_values, IEnumerable<Setting>? settings_models, IntegrationPasswordTransform password_transform)
        {
            if (settings_values == null || settings_models == null)
                return;

            foreach (var setting_value in settings_values)
            {
                // The first match wins, compared ignoring case under the current culture.
                var definition_model = settings_models.FirstOrDefault(
                    setting => string.Equals(setting.Id, setting_value.Id, StringComparison.CurrentCultureIgnoreCase));

                if (definition_model == null)
                    throw new Exception($"Setting '{setting_value.Id}' does not exist");

                if (definition_model.SettingEditor == SettingEditors.Password)
                    definition_model.Value = TransformPassword(setting_value.Value, password_transform) ?? string.Empty;
                else
                    definition_model.Value = setting_value.Value;
            }
        }

        private static string? TransformPassword(string? password, IntegrationPasswordTransform passwordTransform)
        {
            // Same transform as in ConnectorSettingsExtensions: None passes through, both Base64
            // cases use UTF-8, and other values throw.
            switch (passwordTransform)
            {
                case IntegrationPasswordTransform.None:
                    return password;

                case IntegrationPasswordTransform.Base64Decode:
                    return PasswordEncoder.Base64Decode(password!, System.Text.Encoding.UTF8);

                case IntegrationPasswordTransform.Base64Encode:
                    return PasswordEncoder.Base64Encode(password!, System.Text.Encoding.UTF8);

                default:
                    throw new ArgumentException($"Password transform '{passwordTransform}' is not supported");
            }
        }

        public static void EncodePasswords(this IEnumerable<Setting>? setting_models)
        {
            // Base64-encodes the password values in place with UTF-8, through SettingsUtil.
            SettingsUtil.EncodePasswordValues(setting_models, System.Text.Encoding.UTF8);
        }
    }
}
