/*
 * Holds the result of an update-properties run: a success flag, error messages, upload settings,
 * built-in and custom fields, field types and whether users may add fields. Unlike the input
 * classes, its properties are settable and not required, so the collections can be null. The
 * password methods therefore check UploadSettings for null before handing it to SettingsUtil, and
 * each returns a clone rather than changing this instance.
 */
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.IntegrationServices.Commands.Input;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Core;
using System;
using System.Collections.Generic;
using System.Text;

namespace PriraTor.IntegrationServices.Commands.Output
{
    [Serializable]
    public class UpdatePropertiesCommandOutput : ICommandInputOutput<UpdatePropertiesCommandOutput>, ICloneable
    {
        public bool Success { get; set; } = false;

        public IEnumerable<string> Errors { get; set; }

        public IEnumerable<Setting> UploadSettings { get; set; }

        public IEnumerable<UploadField> BuiltinFields { get; set; }

        public IEnumerable<UploadField> CustomFields { get; set; }

        public IEnumerable<string> FieldTypes { get; set; }

        public bool AllowUserToAddFields { get; set; } = false;

        public UpdatePropertiesCommandOutput EncryptPasswords()
        {
            var c = (UpdatePropertiesCommandOutput)this.Clone();

            if (null != c.UploadSettings)
                SettingsUtil.EncryptPasswordValues(c.UploadSettings, Encoding.UTF8);

            return c;
        }

        public UpdatePropertiesCommandOutput DecryptPasswords()
        {
            var c = (UpdatePropertiesCommandOutput)this.Clone();

            if (null != c.UploadSettings)
                SettingsUtil.DecryptPasswordValues(c.UploadSettings, Encoding.UTF8);

            return c;
        }

        public object Clone()
        {
            // MemberwiseClone copies Success, AllowUserToAddFields and the Errors reference as
            // they are. The four other collection properties are then replaced with DeepCopy
            // results.
            var c = (UpdatePropertiesCommandOutput)this.MemberwiseClone();

            c.UploadSettings = UploadSettings.DeepCopy();
            c.BuiltinFields = BuiltinFields.DeepCopy();
            c.CustomFields = CustomFields.DeepCopy();
            c.FieldTypes = FieldTypes.DeepCopy();

            return c;
        }

        public static UpdatePropertiesCommandOutput Failed(params string[] error_messages)
        {
            // Only Success and Errors are set, so the settings, field and field-type collections
            // stay null.
            return new UpdatePropertiesCommandOutput() { Success = false, Errors = error_messages };
        }
    }
}
