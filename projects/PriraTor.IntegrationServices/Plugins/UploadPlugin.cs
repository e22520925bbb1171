/*
 * Wraps a loaded plugin record for upload work. Its identity and licence flags are read straight
 * from the record. The plugin's upload details are fetched the first time any settings, fields or
 * field-type property is read, then cached in the instance for every later read. Each update or
 * upload call builds a new command process from the factory, gives it a timeout and optional trace
 * file paths, and runs one command against this plugin's id.
 */
#nullable enable

using PriraTor.IntegrationServices.Commands.Input;
using PriraTor.IntegrationServices.Commands.Output;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Services;
using PriraTor.Integrations.Plugins;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace PriraTor.IntegrationServices.Plugins
{
    using V1 = Contracts.V1.Models;

    internal sealed class UploadPlugin
    {
        /// <summary>
        /// These evaluate to 120000 and 900000, so a document upload gets a timeout 7.5 times
        /// longer than a properties update.
        /// </summary>
        private const int PROCESS_TIMEOUT = 2 * 60 * 1000;
        private const int UPLOAD_TIMEOUT = 15 * 60 * 1000;

        private readonly Plugin _plugin;
        private readonly IIntegrationUtils _integrationUtils;
        /// <summary>
        /// Null until EnsureDetailsLoaded first runs; once it holds a value, the ??= there does not
        /// fetch again.
        /// </summary>
        private IUploadPluginDetails? _pluginDetails;

        public UploadPlugin(Plugin plugin, IIntegrationUtils integration_utils)
        {
            _plugin = plugin;
            _integrationUtils = integration_utils;
        }

        public string Id => _plugin.Id;

        public string DisplayName => _plugin.DisplayName;

        /// <summary>
        /// The stored version string is parsed on each read, so a malformed string throws here
        /// rather than at construction.
        /// </summary>
        public Version Version => new (_plugin.Version);

        public string AssemblyPath => _plugin.AssemblyPath;

        public bool IsExternal => !_plugin.CreatedByOI;

        public bool IsLicensed => _plugin.LicensedForUpload;

        [MemberNotNull(nameof(_pluginDetails))]
        private void EnsureDetailsLoaded()
        {
            _pluginDetails ??= _integrationUtils.GetPluginDetails(_plugin);
        }

        public IEnumerable<V1.Setting> ConnectionSettings
        {
            get
            {
                EnsureDetailsLoaded();
                return _pluginDetails.ConnectionSettings.NonNull().DeepCopy();
            }
        }

        public IEnumerable<V1.Setting> UploadSettings
        {
            get
            {
                EnsureDetailsLoaded();
                return _pluginDetails.UploadSettings.NonNull().DeepCopy();
            }
        }

        public IEnumerable<V1.UploadField> BuiltinFields
        {
            get
            {
                EnsureDetailsLoaded();
                return _pluginDetails.BuiltinFields.NonNull().DeepCopy();
            }
        }

        public IEnumerable<string> FieldTypes
        {
            get
            {
                EnsureDetailsLoaded();
                // The names are copied into a new list, and a null FieldTypes gives an empty
                // collection instead of null.
                return _pluginDetails.FieldTypes?.ToList() ?? [];
            }
        }

        public bool AllowArbitraryFieldNameEntry
        {
            get
            {
                EnsureDetailsLoaded();
                return _pluginDetails.AllowArbitraryFieldNameEntry;
            }
        }

        public UpdatePropertiesCommandOutput UpdateUploadProperties(UpdatePropertiesCommandInput input, TraceOptions? trace_options = null)
        {
            var process = CreateUploadProcess(PROCESS_TIMEOUT, trace_options);

            return process.RunUpdatePropertiesCommand(Id, input);
        }

        public UploadDocumentCommandOutput UploadDocument(UploadDocumentCommandInput input, TraceOptions? trace_options = null)
        {
            var process = CreateUploadProcess(UPLOAD_TIMEOUT, trace_options);

            return process.RunUploadDocumentCommand(Id, input);
        }

        /// <summary>
        /// A fresh process is made for every call; with no trace options, all three paths are set
        /// to null.
        /// </summary>
        private IUploadCommandProcess CreateUploadProcess(int timeout, TraceOptions? trace_options = null)
        {
            var process = _integrationUtils.UploadCommandProcessFactory.Create();

            process.Timeout = timeout;
            process.InputFilePath = trace_options?.InputFilePath;
            process.OutputFilePath = trace_options?.OutputFilePath;
            process.LogFilePath = trace_options?.LogFilePath;

            return process;
        }
    }
}
