/*
 * Runs one upload plugin command, either update-properties or upload-document, for a given
 * integration id and returns a success or failure output. Each public RunXxxCommand method writes
 * its input to InputFilePath, passes a plugin delegate and the output's Failed factory to Run,
 * then writes the result to OutputFilePath. Run looks the plugin up in the catalogue, loads it,
 * attaches this object as its context, runs the delegate on a pool thread within Timeout, and
 * disposes the plugin afterwards. Plugin-reported messages in UserErrorMessages take precedence
 * over the fixed failure texts chosen in Errors.
 */
using Newtonsoft.Json;
using PriraTor.Integrations;
using PriraTor.Integrations.Licensing;
using PriraTor.Integrations.Plugins;
using PriraTor.Interfaces;
using PriraTor.IntegrationServices.Commands;
using PriraTor.IntegrationServices.Commands.Input;
using PriraTor.IntegrationServices.Commands.Output;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Converters;

namespace PriraTor.IntegrationServices.Plugins;

/// <summary>
/// Runs one command of an upload plugin in a process of its own: the plugin the catalogue records under the
/// integration id is loaded through the runtime's Plugin into a new PluginHost, which is ended when the command is
/// done or its time is up. The plugin's requests carry this object as their context (dialogs suppressed, no
/// placeholders replaced, ad hoc settings at their defaults), and its log goes to the server's log and to the log
/// file. The input and output files take the command's input and output, with their passwords encrypted.
/// </summary>
internal sealed class UploadCommandProcess : IUploadCommandProcess, IPluginContext, ILogger
{
    private readonly string _cataloguePath;
    private readonly IApplicationLicenseProvider _licenseProvider;
    private readonly IDocumentCombinerFactory _documentCombinerFactory;
    private readonly ILogger _logger;

    public UploadCommandProcess(string catalogue_path, IApplicationLicenseProvider license_provider, IDocumentCombinerFactory document_combiner_factory, ILogger logger)
    {
        _cataloguePath = catalogue_path;
        _licenseProvider = license_provider;
        _documentCombinerFactory = document_combiner_factory;
        _logger = logger;
    }

    /// <summary>
    /// Milliseconds handed to Task.Wait in Run. With -1 Run waits without a limit. With 0 the
    /// command fails unless it has already finished.
    /// </summary>
    public int Timeout { get; set; }

    /// <summary>
    /// When set, IsEnabled is true for every level and each message is appended to this file as
    /// well as to the injected logger.
    /// </summary>
    public string LogFilePath { get; set; }

    /// <summary>
    /// A null path skips writing the input trace.
    /// </summary>
    public string InputFilePath { get; set; }

    /// <summary>
    /// A null path skips writing the output trace.
    /// </summary>
    public string OutputFilePath { get; set; }

    /// <summary>
    /// Read by Errors and copied into a successful update-properties output; a non-empty list
    /// replaces the fixed failure message.
    /// </summary>
    public List<string> UserErrorMessages { get; set; } = new();

    public UpdatePropertiesCommandOutput RunUpdatePropertiesCommand(string integration_id, UpdatePropertiesCommandInput input)
    {
        // The input is written outside Run's try block, so an I/O error here propagates to the
        // caller rather than becoming a Failed output.
        WriteTrace(InputFilePath, input);
        // The Failed method group serves both the timeout path and the exception path inside Run.
        var output = Run(integration_id, plugin => UpdateProperties(plugin, input), UpdatePropertiesCommandOutput.Failed);
        WriteTrace(OutputFilePath, output);
        return output;
    }

    public UploadDocumentCommandOutput RunUploadDocumentCommand(string integration_id, UploadDocumentCommandInput input)
    {
        WriteTrace(InputFilePath, input);
        var output = Run(integration_id, plugin => UploadDocument(plugin, input), UploadDocumentCommandOutput.Failed);
        WriteTrace(OutputFilePath, output);
        return output;
    }

    /// <summary>
    /// The plugin's upload settings, its builtin fields (with the type, value and ignored state of the given field of
    /// the same name) and field types; the given custom fields, or when asked for, those the connected plugin gives.
    /// </summary>
    private UpdatePropertiesCommandOutput UpdateProperties(Plugin plugin, UpdatePropertiesCommandInput input)
    {
        var upload = plugin.UploadInterface;
        // Merges the user's setting values into the plugin's own parameter definitions; the result
        // is passed by ref to later plugin calls, which may change it.
        var upload_parameters = UserConfigurableParameterConverter.WithValues(upload.UploadParameters, input.UploadSettings);
        UploadTargetField[] fields = null;
        // The plugin fills the array through the ref argument, so it must start null or empty.
        upload.GetBuiltinUploadFields(ref fields);
        // Each builtin field takes the ignored state, selected type and value of the given field
        // whose name matches exactly; unmatched fields keep the plugin's defaults.
        fields = fields.Select(field => WithState(field, input.BuiltinFields)).ToArray();
        var custom_fields = input.CustomFields.NonNull().Select(UploadTargetFieldConverter.ToPluginModel).ToArray();

        if (input.GetCustomUploadFields)
        {
            if (!Connect(plugin, input.ConnectionSettings))
                return UpdatePropertiesCommandOutput.Failed(Errors("Connect failed"));

            // found_fields starts as the given custom fields. SUCCESS replaces them with what the
            // plugin returns. NO_CHANGE keeps the given ones. Any other status returns Failed.
            var found_fields = custom_fields;
            var status = upload.GetCustomUploadFields(ref fields, ref upload_parameters, ref found_fields);
            if (status == (int)PluginOperationStatusValue.STAT_PLUGIN_SUCCESS)
                custom_fields = found_fields;
            else if (status != (int)PluginOperationStatusValue.STAT_PLUGIN_NO_CHANGE)
                return UpdatePropertiesCommandOutput.Failed(Errors("Get custom upload fields failed"));
        }

        string[] field_types = null;
        // Filled through ref like the builtin fields.
        upload.GetUploadFieldTypes(ref field_types);
        // Errors is copied even on success, so plugin warnings reach the caller.
        // AllowArbitraryFieldNameEntry sees upload_parameters as the calls above may have changed
        // them.
        return new UpdatePropertiesCommandOutput
        {
            Success = true,
            Errors = UserErrorMessages.ToList(),
            UploadSettings = upload_parameters.Select(UserConfigurableParameterConverter.ToApiModel).ToList(),
            BuiltinFields = fields.Select(UploadTargetFieldConverter.ToApiModel).ToList(),
            CustomFields = custom_fields.Select(UploadTargetFieldConverter.ToApiModel).ToList(),
            FieldTypes = field_types,
            AllowUserToAddFields = upload.AllowArbitraryFieldNameEntry(ref upload_parameters)
        };
    }

    /// <summary>
    /// Connects with the given connection settings, uploads the document with all the given fields and disconnects.
    /// A classic plugin gives no reference to what it uploaded.
    /// </summary>
    private UploadDocumentCommandOutput UploadDocument(Plugin plugin, UploadDocumentCommandInput input)
    {
        // Connecting comes first; on failure nothing is uploaded and no disconnect is attempted.
        if (!Connect(plugin, input.ConnectionSettings))
            return UploadDocumentCommandOutput.Failed(Errors("Connect failed"));

        var upload = plugin.UploadInterface;
        // Builtin fields come before custom ones; a null list counts as empty.
        var fields = input.BuiltinFields.NonNull().Concat(input.CustomFields.NonNull()).Select(UploadTargetFieldConverter.ToPluginModel).ToArray();
        var result = upload.UploadDocument(input.DocumentPath, input.IndexPath, fields, UserConfigurableParameterConverter.WithValues(upload.UploadParameters, input.UploadSettings));
        // Disconnect runs whether or not the upload succeeded. If UploadDocument throws, this line
        // is skipped and only Run's finally disposes the plugin.
        plugin.ConnectionInterface.Disconnect(true);

        // On failure the plugin's collected messages win; otherwise the result's StatusMessage
        // becomes the single error.
        return result.Success ? UploadDocumentCommandOutput.Succeeded([]) : UploadDocumentCommandOutput.Failed(Errors(result.StatusMessage));
    }

    private static bool Connect(Plugin plugin, IEnumerable<Setting> connection_settings)
    {
        var parameters = UserConfigurableParameterConverter.WithValues(plugin.ConnectionInterface.ConnectionParameters, connection_settings);
        // The merged parameters go by ref, so the plugin may change them during Connect.
        return plugin.ConnectionInterface.Connect(ref parameters);
    }

    private static UploadTargetField WithState(UploadTargetField field, IEnumerable<UploadField> given_fields)
    {
        // Uses ordinal, case-sensitive name equality and takes the first match. A null list leaves
        // the field untouched.
        var given = given_fields?.FirstOrDefault(item => item.FieldName == field.FieldName);
        if (given != null)
        {
            // Mutates the plugin's field instance in place and returns it.
            field.isIgnored = given.IsIgnored;
            field.SelectedType = given.SelectedType;
            field.Value = given.Value;
        }
        return field;
    }

    /// <summary>The user error messages the plugin gave, or else the message given.</summary>
    private string[] Errors(string message) => UserErrorMessages.Count > 0 ? UserErrorMessages.ToArray() : [message];

    private T Run<T>(string integration_id, Func<Plugin, T> command, Func<string[], T> failed)
    {
        Plugin plugin = null;
        try
        {
            // The catalogue is reloaded on every command, with this object passed to it.
            var catalogue = new CatalogueFile(_cataloguePath, false, this);
            catalogue.Load();
            // Ids match case-insensitively under the current culture. Entries without a Plugin are
            // skipped, and the first match wins. No match throws, and the catch below turns that
            // into a Failed output.
            var info = catalogue.PluginAssemblies.FirstOrDefault(item => string.Equals(item.Plugin?.Id, integration_id, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new Exception($"The catalogue has no plugin '{integration_id}'");

            plugin = new Plugin(info.FilePath, info.AssemblyVersion, info.Plugin, new PluginLicenseQuery(_licenseProvider.License, info.FilePath), _documentCombinerFactory, this);
            // The plugin is loaded before the context is attached.
            plugin.EnsureLoaded();
            plugin.AttachContext(this);

            // Wait returns false after Timeout ms without cancelling the task; the finally still
            // disposes the plugin. If the command throws, Wait raises an AggregateException, which
            // the catch handles.
            var running = Task.Run(() => command(plugin));
            return running.Wait(Timeout) ? running.Result : failed([$"The plugin command did not end within {Timeout} ms"]);
        }
        catch (Exception ex)
        {
            ((ILogger)this).LogError("{ex}", ex);
            // GetBaseException unwraps an AggregateException from Wait, so the plugin's own
            // message is reported.
            return failed([ex.GetBaseException().Message]);
        }
        finally
        {
            // plugin is still null when the catalogue lookup or the constructor failed.
            plugin?.Dispose();
        }
    }

    private static void WriteTrace<T>(string path, ICommandInputOutput<T> value)
    {
        if (path != null)
            File.WriteAllText(path, JsonConvert.SerializeObject(value.EncryptPasswords(), Formatting.Indented));
    }

    #region IPluginContext

    /// <summary>
    /// No owner window handle is given to the plugin.
    /// </summary>
    nint IPluginContext.OwnerHwnd => 0;

    bool IPluginContext.SuppressDialogs => true;

    /// <summary>
    /// Text comes back unchanged.
    /// </summary>
    string IPluginContext.ReplacePlaceholders(string input_text, bool include_secure_placeholders) => input_text;

    /// <summary>
    /// Every ad hoc read returns the caller's default.
    /// </summary>
    string IPluginContext.GetGlobalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path) => default_value;

    /// <summary>
    /// A plugin that writes a global ad hoc setting gets NotSupportedException, which ends up as a
    /// Failed output through Run.
    /// </summary>
    void IPluginContext.SetGlobalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path) => throw new NotSupportedException();

    string IPluginContext.GetLocalAdhocSetting(string name, string default_value, bool is_encrypted, bool is_path) => default_value;

    void IPluginContext.SetLocalAdhocSetting(string name, string new_value, bool is_encrypted, bool is_path) => throw new NotSupportedException();

    #endregion

    #region ILogger

    IDisposable ILogger.BeginScope<TState>(TState state) => _logger.BeginScope(state);

    /// <summary>
    /// A log file enables every level, so file logging does not depend on the server logger's
    /// filter.
    /// </summary>
    bool ILogger.IsEnabled(LogLevel log_level) => LogFilePath != null || _logger.IsEnabled(log_level);

    void ILogger.Log<TState>(LogLevel log_level, EventId event_id, TState state, Exception exception, Func<TState, Exception, string> formatter)
    {
        _logger.Log(log_level, event_id, state, exception, formatter);
        if (LogFilePath != null)
        {
            // The lock serialises file appends between the command's pool thread and other
            // callers. A line reads, for example, "2024-01-02 13:04:05.678 [Error] message".
            lock (this)
                File.AppendAllText(LogFilePath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{log_level}] {formatter(state, exception)}{System.Environment.NewLine}");
        }
    }

    #endregion
}
