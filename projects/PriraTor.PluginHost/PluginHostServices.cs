/*
 * Serves each runtime request by turning its gRPC contract types into the plugin interface types,
 * calling the loaded plugin or one of its handlers, and mapping what comes back into a result
 * object. Every request but Kill goes through Run. Run holds a lock on the shared HostSettings,
 * clears its user error list, sets its service mode, resolves the lazily loaded plugin and turns
 * any exception into the returned Result. The same HostSettings object is given to the plugin as
 * its settings and its log, so the validation message and user error messages gathered during a
 * call are read back from it afterwards. The EditCustomParameter of each service interface is
 * routed through one Edit helper, which picks the right handler's editor.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Versioning;
using PriraTor.ConnectorHost;
using PriraTor.Interfaces;
using PriraTor.PluginHost.Shared.PluginHostServices;
using PriraTor.PluginHost.Shared.PluginHostServices.Contracts;
using PriraTor.PluginHost.Shared.PluginHostServices.Mappers;
using PriraTor.Plugins.Manifest;
using ProtoBuf.Grpc;
using GrpcParameter = PriraTor.PluginHost.Shared.PluginHostServices.Contracts.UserConfigurableParameter;
using GrpcField = PriraTor.PluginHost.Shared.PluginHostServices.Contracts.UploadTargetField;
using PluginManifest = PriraTor.PluginHost.Shared.PluginHostServices.Contracts.PluginManifest;
using UploadTargetField = PriraTor.Interfaces.UploadTargetField;
using UserConfigurableParameter = PriraTor.Interfaces.UserConfigurableParameter;

namespace PriraTor.PluginHost;

/// <summary>
/// Everything the runtime calls on the PluginHost, served from this one object. The plugin is loaded through
/// COMWrapper and initialised on the first call; calls run one at a time (a classic plugin is not made for more), and
/// a failure, or a handler the plugin lacks, comes back as the Result's error.
/// </summary>
internal sealed class PluginHostServices : IPluginService, IImportService, IBrowseService, IOutputService, IUploadService, IValidationService
{
    /// <summary>
    /// Matches the shape of each EditCustomParameter the plugin and its handlers expose, so Edit
    /// can take any of them as a method group and call it the same way.
    /// </summary>
    private delegate int Editor(string parameter_id, ref UserConfigurableParameter[] parameters, ref string value_out);

    /// <summary>
    /// Path of the plugin DLL, used both to load it and to read its file version data and size for
    /// the manifest.
    /// </summary>
    private readonly string _assemblyPath;
    /// <summary>
    /// Shared with the plugin as its settings and log on load, and locked by Run so only one
    /// request touches it at a time.
    /// </summary>
    private readonly HostSettings _host;
    /// <summary>
    /// These convert parameters and upload fields between the gRPC contract types and the plugin
    /// interface types, in both directions.
    /// </summary>
    private readonly UserConfigurableParameterMapper _parameterMapper = new();
    private readonly UploadTargetFieldMapper _fieldMapper = new();
    /// <summary>
    /// Null until the first request loads and initialises the plugin; it is set only after
    /// Initialise succeeds.
    /// </summary>
    private IConnection _plugin;

    public PluginHostServices(string assembly_path, HostSettings host)
    {
        _assemblyPath = assembly_path;
        _host = host;
        // The plugin's dependencies (System.Resources.Extensions for preserialized form resources...) lie in its folder.
        var folder = Path.GetDirectoryName(Path.GetFullPath(assembly_path));
        AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
        {
            var file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        };
    }

    #region Plugin

    /// <summary>
    /// Passes a null context, so service mode is off; Run still loads and initialises the plugin
    /// first, since the handler flags below read it.
    /// </summary>
    public Result<PluginManifest> GenerateManifest()
    {
        return Run(null, plugin =>
        {
            string name = null, version = null, type_name = null;
            // A separate COMWrapper only inspects the DLL, filling the three ref strings used
            // below as fallback title, assembly version and type name.
            new COMWrapper().CheckDLL(_assemblyPath, ref name, ref version, ref type_name);
            var version_info = FileVersionInfo.GetVersionInfo(_assemblyPath);
            // With no file description, the name from CheckDLL is used: an empty FileDescription
            // gives Id and DisplayName that name.
            var title = string.IsNullOrEmpty(version_info.FileDescription) ? name : version_info.FileDescription;
            // Each Supports flag is true exactly when the initialised plugin exposes that handler;
            // TargetFramework is null when the assembly has no TargetFrameworkAttribute.
            return new PluginManifest
            {
                CompanyName = version_info.CompanyName,
                ProductName = version_info.ProductName,
                LegalCopyright = version_info.LegalCopyright,
                AssemblyVersion = version,
                FileVersion = version_info.FileVersion,
                FileSize = new FileInfo(_assemblyPath).Length,
                TargetFramework = Assembly.LoadFrom(_assemblyPath).GetCustomAttribute<TargetFrameworkAttribute>()?.FrameworkName,
                Plugin = new PluginInfo
                {
                    Id = title,
                    DisplayName = title,
                    TypeName = type_name,
                    SupportsJobImport = plugin.ImportHandler != null,
                    SupportsJobOutput = plugin.OutputHandler != null,
                    SupportsKfiBrowse = plugin.KFIHandler != null,
                    SupportsUpload = plugin.UploadHandler != null
                }
            };
        });
    }

    /// <summary>
    /// Bypasses Run and its lock, so it can be served even while another request is still running
    /// in the plugin.
    /// </summary>
    public void Kill(CallContext context = default) => HostProcess.Kill();

    public Result<GrpcParameter[]> GetConnectionParameters(GetCustomParametersRequest request) => Run(request.Context, plugin => Grpc(plugin.ConnectionParameters));

    public Result<ConnectResult> Connect(ConnectRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.Parameters);
            // Run cleared UserErrorMessages first, so the array holds only the messages gathered
            // during this Connect.
            return new ConnectResult { Success = plugin.Connect(ref parameters), UserErrorMessages = _host.UserErrorMessages.ToArray() };
        });
    }

    public Result<bool> Disconnect(DisconnectRequest request)
    {
        return Run(request.Context, plugin =>
        {
            plugin.Disconnect(request.FullDisconnect);
            // Disconnect reports nothing back, so a plain true stands for success.
            return true;
        });
    }

    /// <summary>
    /// Each service's EditCustomParameter is implemented explicitly because the interfaces share
    /// one signature; this one edits the plugin's own connection parameters.
    /// </summary>
    Result<EditCustomParameterResult> IPluginService.EditCustomParameter(EditCustomParameterRequest request) => Edit(request, plugin => plugin.EditCustomParameter);

    #endregion

    #region Import and output

    /// <summary>
    /// Handler throws NotSupportedException when the plugin has no import handler, and Run returns
    /// that exception as the error.
    /// </summary>
    public Result<GrpcParameter[]> GetImportParameters(GetCustomParametersRequest request) => Run(request.Context, plugin => Grpc(Handler(plugin.ImportHandler).ImportParameters));

    Result<EditCustomParameterResult> IImportService.EditCustomParameter(EditCustomParameterRequest request) => Edit(request, plugin => Handler(plugin.ImportHandler).EditCustomParameter);

    /// <summary>The file types of the request have no place in IImport.ImportDocument.</summary>
    public Result<ImportDocumentResult> ImportDocument(ImportDocumentRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.ImportParameters);
            // Starts null; the path the handler leaves here through the ref argument is what the
            // result returns.
            string document_path = null;
            var status = Handler(plugin.ImportHandler).ImportDocument(request.ImportFolder, ref parameters, ref document_path);
            return new ImportDocumentResult { Status = status, ReturnedDocumentPath = document_path, UserErrorMessages = _host.UserErrorMessages.ToArray() };
        });
    }

    public Result<GrpcParameter[]> GetOutputParameters(GetCustomParametersRequest request) => Run(request.Context, plugin => Grpc(Handler(plugin.OutputHandler).OutputParameters));

    Result<EditCustomParameterResult> IOutputService.EditCustomParameter(EditCustomParameterRequest request) => Edit(request, plugin => Handler(plugin.OutputHandler).EditCustomParameter);

    public Result<OutputDocumentResult> OutputDocument(OutputDocumentRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.OutputParameters);
            var status = Handler(plugin.OutputHandler).OutputDocument(request.DocumentPath, ref parameters, request.PreviousDocumentReference);
            return new OutputDocumentResult { Status = status, UserErrorMessages = _host.UserErrorMessages.ToArray() };
        });
    }

    #endregion

    #region KFI browse and validation

    public Result<GrpcParameter[]> GetBrowseParameters(GetCustomParametersRequest request) => Run(request.Context, plugin => Grpc(Handler(plugin.KFIHandler).FieldBrowseParameters));

    public Result<BrowseFieldResult> BrowseField(BrowseFieldRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.FieldParameters);
            // Null request arrays become empty ones, since they are passed by ref to the plugin's
            // BrowseField.
            var display_values = request.DisplayValues ?? new string[0];
            var hidden_values = request.HiddenValues ?? new string[0];
            var status = Handler(plugin.KFIHandler).BrowseField(ref parameters, ref display_values, ref hidden_values);
            // The plugin's arrays go back with null entries as empty strings, e.g. {"a", null}
            // becomes {"a", ""}; a null array stays null.
            return new BrowseFieldResult { Status = status, DisplayValues = Texts(display_values), HiddenValues = Texts(hidden_values), UserErrorMessages = _host.UserErrorMessages.ToArray() };
        });
    }

    Result<EditCustomParameterResult> IBrowseService.EditCustomParameter(EditCustomParameterRequest request) => Edit(request, plugin => Handler(plugin.KFIHandler).EditCustomParameter);

    public Result<int> FieldReturnsHiddenData(FieldReturnsHiddenDataRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.FieldParameters);
            // The handler's int answer is passed through unchanged.
            return Handler(plugin.KFIHandler).FieldReturnsHiddenData(ref parameters);
        });
    }

    public Result<int> FieldUsesOwnDialog(FieldUsesOwnDialogRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.FieldParameters);
            return Handler(plugin.KFIHandler).FieldUsesOwnDialog(ref parameters);
        });
    }

    /// <summary>
    /// Validation runs the KFI browse, so it reuses the browse parameters rather than having its
    /// own.
    /// </summary>
    public Result<GrpcParameter[]> GetValidationParameters(GetCustomParametersRequest request) => GetBrowseParameters(request);

    Result<EditCustomParameterResult> IValidationService.EditCustomParameter(EditCustomParameterRequest request) => Edit(request, plugin => Handler(plugin.KFIHandler).EditCustomParameter);

    /// <summary>The KFI's browse in validation mode: the values are valid unless the plugin gives a validation error message.</summary>
    public Result<ValidateFieldResult> ValidateField(ValidateFieldRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.FieldParameters);
            var display_values = request.DisplayValues ?? new string[0];
            var hidden_values = request.HiddenValues ?? new string[0];
            // The message is cleared so that one left from an earlier validation cannot mark these
            // values invalid.
            _host.IsValidationMode = true;
            _host.ValidationErrorMessage = null;
            try
            {
                var status = Handler(plugin.KFIHandler).BrowseField(ref parameters, ref display_values, ref hidden_values);
                // Valid when the message is null or empty, so a plugin that sets no message
                // passes.
                return new ValidateFieldResult { Status = status, ValuesAreValid = string.IsNullOrEmpty(_host.ValidationErrorMessage), ValidationErrorMessage = _host.ValidationErrorMessage, UserErrorMessages = _host.UserErrorMessages.ToArray() };
            }
            finally
            {
                // Reset even when the plugin throws, so later BrowseField calls do not run in
                // validation mode.
                _host.IsValidationMode = false;
            }
        });
    }

    #endregion

    #region Upload

    public Result<GrpcParameter[]> GetUploadParameters(GetCustomParametersRequest request) => Run(request.Context, plugin => Grpc(Handler(plugin.UploadHandler).UploadParameters));

    public Result<bool> AllowArbitraryFieldNameEntry(AllowArbitraryFieldNameEntryRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.UploadParameters);
            return Handler(plugin.UploadHandler).AllowArbitraryFieldNameEntry(ref parameters);
        });
    }

    public Result<BrowseStaticFieldValueResult> BrowseStaticFieldValue(BrowseStaticFieldValueRequest request)
    {
        return Run(request.Context, plugin =>
        {
            // The current value goes in by ref, and whatever the plugin leaves in it comes back as
            // NewValue.
            var value = request.CurrentValue;
            var parameters = Parameters(request.UploadParameters);
            var fields = Fields(request.UploadFields);
            var status = Handler(plugin.UploadHandler).BrowseStaticFieldValue(request.FieldName, ref value, ref parameters, ref fields);
            return new BrowseStaticFieldValueResult { Status = status, NewValue = value };
        });
    }

    Result<EditCustomParameterResult> IUploadService.EditCustomParameter(EditCustomParameterRequest request) => Edit(request, plugin => Handler(plugin.UploadHandler).EditCustomParameter);

    public Result<GetBuiltInUploadFieldsResult> GetBuiltinUploadFields(GetBuiltInUploadFieldsRequest request)
    {
        return Run(request.Context, plugin =>
        {
            // Starts null; Grpc maps a null array left by the plugin to an empty one.
            UploadTargetField[] fields = null;
            var status = Handler(plugin.UploadHandler).GetBuiltinUploadFields(ref fields);
            return new GetBuiltInUploadFieldsResult { Status = status, Fields = Grpc(fields) };
        });
    }

    public Result<GetCustomUploadFieldsResult> GetCustomUploadFields(GetCustomUploadFieldsRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var fields = Fields(request.UploadFields);
            var parameters = Parameters(request.UploadParameters);
            var custom_fields = Fields(request.CustomFields);
            var status = Handler(plugin.UploadHandler).GetCustomUploadFields(ref fields, ref parameters, ref custom_fields);
            return new GetCustomUploadFieldsResult { Status = status, CustomFields = Grpc(custom_fields), UserErrorMessages = _host.UserErrorMessages.ToArray() };
        });
    }

    public Result<GetUploadFieldTypesResult> GetUploadFieldTypes(GetUploadFieldTypesRequest request)
    {
        return Run(request.Context, plugin =>
        {
            // Returned as the plugin leaves it, so FieldTypes may be null.
            string[] field_types = null;
            var status = Handler(plugin.UploadHandler).GetUploadFieldTypes(ref field_types);
            return new GetUploadFieldTypesResult { Status = status, FieldTypes = field_types };
        });
    }

    public Result<UploadDocumentResult> UploadDocument(UploadDocumentRequest request)
    {
        return Run(request.Context, plugin =>
        {
            var fields = Fields(request.UploadFields);
            var parameters = Parameters(request.UploadParameters);
            // Typed as the interface because it is passed by ref; StatusMessage is read from
            // whatever object the plugin leaves there, which holds the last message set.
            IStatusProvider status = new StatusProvider();
            var success = Handler(plugin.UploadHandler).UploadDocument(request.DocumentPath, request.IndexFilePath, ref fields, ref parameters, ref status);
            return new UploadDocumentResult { Success = success, StatusMessage = status.StatusMessage, UserErrorMessages = _host.UserErrorMessages.ToArray() };
        });
    }

    #endregion

    /// <summary>The plugin, loaded (its first IConnection class) and initialised on first use.</summary>
    private IConnection Plugin
    {
        get
        {
            // Checked under Run's lock, so two requests cannot load the plugin twice.
            if (_plugin == null)
            {
                var wrapper = new COMWrapper();
                if (!wrapper.LoadDLL(_assemblyPath))
                    throw new Exception($"No class of '{_assemblyPath}' implements IConnection");
                // HostSettings serves as both settings and log; locals are needed because
                // Initialise takes them by ref.
                ISystemSettings settings = _host;
                ILogging log = _host;
                // The COMWrapper itself is cast to IConnection; since _plugin is assigned only
                // after this succeeds, a failed load is tried again on the next request.
                if (!((IConnection)wrapper).Initialise(ref settings, ref log))
                    throw new Exception($"Initialise plugin failed. AssemblyPath={_assemblyPath}");
                _plugin = wrapper;
            }
            return _plugin;
        }
    }

    /// <summary>
    /// A null handler becomes a NotSupportedException naming the handler's declared type; Run
    /// catches it and returns it as the request's error.
    /// </summary>
    private static T Handler<T>(T handler) where T : class => handler ?? throw new NotSupportedException($"The plugin has no {typeof(T).Name} handler");

    /// <summary>
    /// Shared by every EditCustomParameter: editor picks the method from the initialised plugin,
    /// then the parameter's current value goes in by ref and comes back as NewValue.
    /// </summary>
    private Result<EditCustomParameterResult> Edit(EditCustomParameterRequest request, Func<IConnection, Editor> editor)
    {
        return Run(request.Context, plugin =>
        {
            var parameters = Parameters(request.Parameters);
            var value = request.CurrentValue;
            // editor(plugin) runs inside Run, so Handler's check for a missing handler is caught
            // like any other failure.
            var status = editor(plugin)(request.ParameterId, ref parameters, ref value);
            return new EditCustomParameterResult { Status = status, NewValue = value, UserErrorMessages = _host.UserErrorMessages.ToArray() };
        });
    }

    /// <summary>
    /// A null array is mapped as an empty one, so the plugin is not handed null parameters.
    /// </summary>
    private UserConfigurableParameter[] Parameters(GrpcParameter[] parameters) => _parameterMapper.FromGrpc(parameters ?? new GrpcParameter[0]);

    private GrpcParameter[] Grpc(UserConfigurableParameter[] parameters) => _parameterMapper.ToGrpc(parameters);

    private UploadTargetField[] Fields(GrpcField[] fields) => _fieldMapper.FromGrpc(fields ?? new GrpcField[0]);

    /// <summary>
    /// Null field arrays from the plugin are mapped as empty arrays.
    /// </summary>
    private GrpcField[] Grpc(UploadTargetField[] fields) => _fieldMapper.ToGrpc(fields ?? new UploadTargetField[0]);

    /// <summary>The values with an unset one as empty: gRPC carries no null string.</summary>
    private static string[] Texts(string[] values) => values == null ? null : Array.ConvertAll(values, v => v ?? "");

    /// <summary>Runs one request on the plugin, with the request's dialog mode and a fresh list of user error messages.</summary>
    private Result<T> Run<T>(RequestContext context, Func<IConnection, T> call)
    {
        // The lock on _host serialises requests, since the settings object and the plugin are
        // shared by all of them.
        lock (_host)
        {
            // Cleared first so the messages returned are only this request's.
            _host.UserErrorMessages.Clear();
            // Service mode is on only when the context exists and SuppressDialogs is true; a null
            // context or flag leaves it off.
            _host.IsServiceMode = context?.SuppressDialogs == true;
            try
            {
                // Plugin is resolved here, inside the try, so a load or Initialise failure is
                // returned as an error too.
                return call(Plugin);
            }
            catch (Exception ex)
            {
                // The full exception text is logged, then the exception is returned and converted
                // implicitly to the Result<T>.
                _host.LogPluginMessage(ex.ToString(), PluginDebugLevel.ErrorSevere);
                return ex;
            }
        }
    }
}
