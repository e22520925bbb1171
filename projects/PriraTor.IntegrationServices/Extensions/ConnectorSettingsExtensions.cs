/*
 * Bridges the connector SDK's settings and the API's Setting models. Populate first resets every
 * setting to its default. It then overwrites those named in the incoming values, applies the
 * chosen password transform to password fields and validates each setting it sets.
 * ToSettingsModels goes the other way, building API models with password values transformed.
 * Unknown setting ids are only logged, and because the logger is a null logger they are dropped
 * without trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;
using PriraTor.IntegrationServices.Core;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace PriraTor.IntegrationServices.Extensions
{
    internal static class ConnectorSettingsExtensions
    {
        /// <summary>
        /// NullLogger discards every message, so the warning in CopyValuesTo produces no output.
        /// </summary>
        private static readonly ILogger _logger = NullLogger.Instance;

        public static void Populate(this ConnectorSettings connector_settings, IEnumerable<SettingValue>? settings_values, IntegrationPasswordTransform password_transform)
        {
            if (connector_settings == null || settings_values == null)
                return;

            // Defaults go first, so settings absent from the incoming values end up at their
            // defaults instead of keeping earlier values.
            ApplyDefaults(connector_settings);
            CopyValuesTo(settings_values, connector_settings, password_transform);
        }

        public static IEnumerable<Setting>? ToSettingsModels(this ConnectorSettings connector_settings, IntegrationPasswordTransform password_transform)
        {
            // Items that are not ConnectorSetting are skipped. The result is a lazy query, so each
            // enumeration converts the settings afresh: edits made to the returned models are lost
            // unless the caller materialises them, and transform or mapping errors surface only
            // when it is enumerated.
            return connector_settings == null
                ? null
                : connector_settings.OfType<ConnectorSetting>().Select(setting => ConvertToSetting(setting, password_transform));
        }

        public static void ApplyDefaults(this ConnectorSettings connector_settings)
        {
            if (connector_settings == null)
                return;

            // Every item is treated as an SDK ISetting here, including items that are not
            // ConnectorSetting, which the other methods skip.
            foreach (PriraTor.Connectors.Sdk.Service.ISetting connectorSetting in connector_settings)
                connectorSetting.Value = connectorSetting.DefaultValue;
        }

        private static void CopyValuesTo(IEnumerable<SettingValue>? settingsValues, ConnectorSettings connectorSettings, IntegrationPasswordTransform passwordTransform)
        {
            if (settingsValues == null || connectorSettings == null)
                return;

            foreach (var settingValue in settingsValues)
            {
                // Ids match ignoring case under the current culture, and the first match wins; for
                // example, a value with id "URL" sets a setting named "Url". The collection is
                // scanned once per incoming value.
                var connectorSetting = connectorSettings.OfType<ConnectorSetting>().FirstOrDefault(
                    setting => string.Equals(setting.Id, settingValue.Id, StringComparison.CurrentCultureIgnoreCase));

                // An unknown id is skipped, unlike in SettingModelExtensions.CopyValuesTo, which
                // throws.
                if (connectorSetting == null)
                {
                    _logger.LogWarning($"Setting '{settingValue.Id}' does not exist");
                    continue;
                }

                // Only Password-editor settings pass through the transform; a null transform
                // result is stored as an empty string.
                if (connectorSetting.SettingEditor == PriraTor.Connectors.Sdk.Service.SettingEditors.Password)
                    connectorSetting.Value = TransformPassword(settingValue.Value, passwordTransform) ?? string.Empty;
                else
                    connectorSetting.Value = settingValue.Value;

                // Validation runs right after each assignment, so only settings named in the
                // incoming values are validated here; settings left at their defaults are not
                // checked.
                connectorSetting.Validate();
            }
        }

        private static Setting ConvertToSetting(ConnectorSetting connectorSetting, IntegrationPasswordTransform passwordTransform)
        {
            // Password values are transformed on the way out as well, so a caller can pass
            // Base64Encode here and Base64Decode when populating to round-trip them.
            var value = connectorSetting.SettingEditor == PriraTor.Connectors.Sdk.Service.SettingEditors.Password
                ? TransformPassword(connectorSetting.Value, passwordTransform)
                : connectorSetting.Value;

            return new Setting
            {
                Id = connectorSetting.Id,
                DisplayName = connectorSetting.DisplayName,
                DefaultValue = connectorSetting.DefaultValue,
                Tooltip = connectorSetting.Tooltip,
                CheckedValue = connectorSetting.CheckedValue,
                UncheckedValue = connectorSetting.UncheckedValue,
                LookupValues = connectorSetting.LookupValues?.ToList() ?? new List<string>(),
                SettingEditor = ConvertToSettingEditor(connectorSetting.SettingEditor),
                TextBoxValidation = ConvertToTextBoxValidation(connectorSetting.TextBoxValidation),
                Value = value ?? string.Empty
            };
        }

        private static string? TransformPassword(string? password, IntegrationPasswordTransform passwordTransform)
        {
            // None passes the value through; the two Base64 cases always use UTF-8, and null or
            // empty passwords come back unchanged from the encoder despite the null-forgiving
            // operator. Any other enum value throws ArgumentException.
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

        private static SettingEditors ConvertToSettingEditor(PriraTor.Connectors.Sdk.Service.SettingEditors setting_editor)
        {
            // Maps SDK editor kinds one to one onto the API enum; an editor without an API
            // counterpart throws, which stops ConvertToSetting for that setting and the
            // enumeration it runs in.
            switch (setting_editor)
            {
                case PriraTor.Connectors.Sdk.Service.SettingEditors.CheckBox:
                    return SettingEditors.CheckBox;

                case PriraTor.Connectors.Sdk.Service.SettingEditors.ComboBox:
                    return SettingEditors.ComboBox;

                case PriraTor.Connectors.Sdk.Service.SettingEditors.Password:
                    return SettingEditors.Password;

                case PriraTor.Connectors.Sdk.Service.SettingEditors.TextBox:
                    return SettingEditors.TextBox;

                default:
                    throw new ArgumentException($"Setting editor '{setting_editor}' is not supported");
            }
        }

        private static TextBoxValidations ConvertToTextBoxValidation(PriraTor.Connectors.Sdk.Service.TextBoxValidations textbox_validation)
        {
            // Maps text box validation kinds one to one in the same way; an unmapped value throws
            // ArgumentException.
            switch (textbox_validation)
            {
                case PriraTor.Connectors.Sdk.Service.TextBoxValidations.AllCharacters:
                    return TextBoxValidations.AllCharacters;

                case PriraTor.Connectors.Sdk.Service.TextBoxValidations.AllCharactersExceptSpaces:
                    return TextBoxValidations.AllCharactersExceptSpaces;

                case PriraTor.Connectors.Sdk.Service.TextBoxValidations.Decimal:
                    return TextBoxValidations.Decimal;

                case PriraTor.Connectors.Sdk.Service.TextBoxValidations.Natural:
                    return TextBoxValidations.Natural;

                case PriraTor.Connectors.Sdk.Service.TextBoxValidations.Numeric:
                    return TextBoxValidations.Numeric;

                default:
                    throw new ArgumentException($"Textbox validation '{textbox_validation}' is not supported");
            }
        }
    }
}
