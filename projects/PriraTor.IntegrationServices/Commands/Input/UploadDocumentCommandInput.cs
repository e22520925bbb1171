/*
 * Carries what an upload-document run needs: connection and upload settings, built-in and custom
 * fields, and the document and index paths. EncryptPasswords and DecryptPasswords each clone the
 * instance and run SettingsUtil, with UTF-8, over only the clone's connection and upload settings.
 * Each returns the clone and leaves this instance as it was. Fields and paths pass through
 * unchanged.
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
    public class UploadDocumentCommandInput : ICommandInputOutput<UploadDocumentCommandInput>, ICloneable
    {
        public UploadDocumentCommandInput()
        {
        }

        /// <summary>
        /// Satisfies the required init properties for the compiler. Collections go through
        /// DeepCopy, while the two path strings are assigned directly, which is enough because
        /// strings are immutable.
        /// </summary>
        [SetsRequiredMembers]
        public UploadDocumentCommandInput(UploadDocumentCommandInput item_to_copy)
        {
            ConnectionSettings = item_to_copy.ConnectionSettings.DeepCopy();
            UploadSettings = item_to_copy.UploadSettings.DeepCopy();
            BuiltinFields = item_to_copy.BuiltinFields.DeepCopy();
            CustomFields = item_to_copy.CustomFields.DeepCopy();

            DocumentPath = item_to_copy.DocumentPath;
            IndexPath = item_to_copy.IndexPath;
        }

        public required IEnumerable<Setting> ConnectionSettings { get; init; }

        public required IEnumerable<Setting> UploadSettings { get; init; }

        public required IEnumerable<UploadField> BuiltinFields { get; init; }

        public required IEnumerable<UploadField> CustomFields { get; init; }

        public required string DocumentPath { get; init; }

        public required string IndexPath { get; init; }

        public UploadDocumentCommandInput EncryptPasswords()
        {
            // The settings calls' return values are not used, so whatever they do must act on the
            // clone's setting objects.
            var c = (UploadDocumentCommandInput)this.Clone();

            SettingsUtil.EncryptPasswordValues(c.ConnectionSettings, Encoding.UTF8);
            SettingsUtil.EncryptPasswordValues(c.UploadSettings, Encoding.UTF8);

            return c;
        }

        public UploadDocumentCommandInput DecryptPasswords()
        {
            var c = (UploadDocumentCommandInput)this.Clone();

            SettingsUtil.DecryptPasswordValues(c.ConnectionSettings, Encoding.UTF8);
            SettingsUtil.DecryptPasswordValues(c.UploadSettings, Encoding.UTF8);

            return c;
        }

        public object Clone() => new UploadDocumentCommandInput(this);
    }
}
