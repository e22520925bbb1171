/*
 * Carries the connection settings, upload settings, built-in fields and custom fields for an
 * update-properties run, plus a flag asking for custom upload fields. EncryptPasswords and
 * DecryptPasswords each clone the instance through the copy constructor. They then run
 * SettingsUtil over the clone's connection and upload settings with UTF-8 and return the clone,
 * leaving this instance as it was. The field lists and the flag pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Core;

namespace PriraTor.IntegrationServices.Commands.Input
{
    /// <summary>
    /// Class represents the export operation input payload which is passed to the execution methods.
    /// </summary>
    [Serializable]
    public sealed class UpdatePropertiesCommandInput : ICommandInputOutput<UpdatePropertiesCommandInput>, ICloneable
    {
        public UpdatePropertiesCommandInput()
        {
        }

        /// <summary>
        /// SetsRequiredMembers lets this constructor satisfy the required init properties. Each
        /// collection goes through DeepCopy, and the bool is copied by value.
        /// </summary>
        [SetsRequiredMembers]
        public UpdatePropertiesCommandInput(UpdatePropertiesCommandInput item_to_copy)
        {
            ConnectionSettings = item_to_copy.ConnectionSettings.DeepCopy();
            UploadSettings = item_to_copy.UploadSettings.DeepCopy();
            BuiltinFields = item_to_copy.BuiltinFields.DeepCopy();
            CustomFields = item_to_copy.CustomFields.DeepCopy();

            GetCustomUploadFields = item_to_copy.GetCustomUploadFields;
        }

        public required IEnumerable<Setting> ConnectionSettings { get; init; }

        public required IEnumerable<Setting> UploadSettings { get; init; }

        public required IEnumerable<UploadField> BuiltinFields { get; init; }

        public required IEnumerable<UploadField> CustomFields { get; init; }

        public required bool GetCustomUploadFields { get; init; }

        public UpdatePropertiesCommandInput EncryptPasswords()
        {
            // The settings calls' return values are not used, so whatever they do acts on the
            // clone's setting objects and not on this instance's properties.
            var c = (UpdatePropertiesCommandInput)this.Clone();

            SettingsUtil.EncryptPasswordValues(c.ConnectionSettings, Encoding.UTF8);
            SettingsUtil.EncryptPasswordValues(c.UploadSettings, Encoding.UTF8);

            return c;
        }

        public UpdatePropertiesCommandInput DecryptPasswords()
        {
            var c = (UpdatePropertiesCommandInput)this.Clone();

            SettingsUtil.DecryptPasswordValues(c.ConnectionSettings, Encoding.UTF8);
            SettingsUtil.DecryptPasswordValues(c.UploadSettings, Encoding.UTF8);

            return c;
        }

        public object Clone() => new UpdatePropertiesCommandInput(this);
    }
}
